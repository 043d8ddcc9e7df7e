/*
 * Wraps a COM motion-database drive that is built from a catalog number, a CIP identity and drive
 * tag values, and lists the bus regulators that drive accepts. The constructor checks its inputs,
 * creates the COM motion system by ProgID, then builds the drive from values read through the
 * strategy. A COMException raised while building the drive is stored, not thrown.
 * CompatibleBusRegulators later rethrows that stored exception as the inner exception of an
 * InvalidOperationException; otherwise it resolves each regulator name through the same motion
 * system.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Runtime.InteropServices;
using MotionDatabaseInterface;
using MotionKinetixAcmPlugins.TagUtilities;

namespace MotionKinetixAcmPlugins
{
   public class MotionDatabase
   {
      public MotionDatabase(string catalogNumber, CipKey cipKey, HashSet<string> supportedDriveAttributes, TagMemberGetSetStrategy strategy)
      {
         Protect.Against.IfNullOrEmpty(catalogNumber, nameof(catalogNumber));
         // Only vendor, product type and product code must be nonzero; the revisions are not
         // checked here.
         Protect.Against.If(() => cipKey.Vendor == 0 || cipKey.ProductType == 0 || cipKey.ProductCode == 0, () => new ArgumentException("cipKey is invalid"));
         Protect.Against.IfNull(supportedDriveAttributes, nameof(supportedDriveAttributes));
         Protect.Against.IfNull(strategy, nameof(strategy));

         var motionSystemType = Type.GetTypeFromProgID("MotionDatabaseInterface.MotionSystem");
         motionSystem = Activator.CreateInstance(motionSystemType) as IMotionSystem7;
         // If the created object does not implement IMotionSystem7, the as cast yields null and
         // this guard throws.
         Protect.Against.IfNull(motionSystem, nameof(motionSystem));

         try
         {
            bool isConverterACInputPhasingFlag;
            bool isConverterACInputVoltageFlag;
            bool isPWMFrequencyFlag;

            object driveObject;

            // Each optional attribute is sent as a flag plus a value, and the tag is read only
            // when the flag is set. For example, without "PWMFrequency" in the set, false and 0
            // are passed and "PWMFrequency[0]" is never read.
            motionSystem.CreateCipDriveByVersionWithExtendedAttributesEx(
               catalogNumber,
               Convert.ToUInt32(strategy.GetValue("DriveClassID"), CultureInfo.InvariantCulture),
               Convert.ToByte(strategy.GetValue("DutySelect[0]"), CultureInfo.InvariantCulture),
               Convert.ToByte(strategy.GetValue("BusVoltageSelect"), CultureInfo.InvariantCulture),
               isConverterACInputPhasingFlag = supportedDriveAttributes.Contains("ConverterACInputPhasing"),
               isConverterACInputPhasingFlag ? Convert.ToByte(strategy.GetValue("ConverterACInputPhasing"), CultureInfo.InvariantCulture) : (byte)0,                    
               isConverterACInputVoltageFlag = supportedDriveAttributes.Contains("ConverterACInputVoltage"),
               isConverterACInputVoltageFlag ? Convert.ToUInt16(strategy.GetValue("ConverterACInputVoltage"), CultureInfo.InvariantCulture) : (ushort)0,
               isPWMFrequencyFlag = supportedDriveAttributes.Contains("PWMFrequency"),
               isPWMFrequencyFlag ? Convert.ToUInt16(strategy.GetValue("PWMFrequency[0]"), CultureInfo.InvariantCulture) : (ushort)0,
               Convert.ToByte(cipKey.MajorRevision),
               Convert.ToByte(cipKey.MinorRevision),
               out driveObject);

            // A result that is not IDrive7 leaves drive7 null with no stored error, so the
            // property throws with a null inner exception.
            drive7 = driveObject as IDrive7;
         }
         catch (COMException ex)
         {
            creationError = ex;
            drive7 = null;
            motionSystem = null;
         }
      }

      public IList<(int ID, string Name)> CompatibleBusRegulators
      {
         get
         {
            if (drive7 == null)
               throw new InvalidOperationException("The drive could not be created from the motion database.", creationError);

            List<(int ID, string Name)> busRegulatorEnums = new List<(int ID, string Name)>();

            drive7.GetCompatibleBusRegulators(out var busRegulators);

            // Names for which CreateBusRegulator returns null are skipped, so the list can be
            // shorter than the names returned.
            busRegulators.ForEach(busRegulatorName =>
            {
               motionSystem.CreateBusRegulator(busRegulatorName, out var busRegulator);

               if (busRegulator != null)
                  busRegulatorEnums.Add(((int)busRegulator.ID, busRegulatorName));
            });

            return busRegulatorEnums;
         }
      }

      private IDrive7 drive7;
      private IMotionSystem7 motionSystem;
      private COMException creationError;
   }
}
