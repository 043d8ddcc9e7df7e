namespace MotionDatabaseInterface
{
  using System;
  using System.Runtime.InteropServices;

  /// <summary>
  /// This is an interface to the IMotionDatabase::IMotorFamily COM 
  /// interface.
  /// </summary>
  [ComVisible(true), Guid("067790FB-52C1-3DCF-A39B-7F7AA727BF3A"), ComImport]
  public interface IMotorFamily
  {
    string Name { get; }
  }
}
