/*
 * Points every tag request at the module's configuration tag interface and ignores the member
 * name, so the inherited read, write, enum and dirty-state methods act on configuration members.
 * Tag2 returns that same object cast to ITag2, which is null when the object lacks that interface.
 */
using BRARAREL.Common.Interfaces;
using BRARAREL.Helper.AOPCore.Common.Common.Constants;

using System;

namespace BRARAREL.Helper.AOPCore.Common
{
	/// <summary>
	/// Provides functions to easy get configuration tag
	/// values and requests like if a given
	/// configuration tag value is dirty
	/// </summary>
	public class ConfigTagHelper : ITagHelper
	{
        public override void Init(ISession session, string startpointId)
		{
			base.Init(session, startpointId);
		}

        [CLSCompliant(false)]
        public override Interop.ModuleServicesInterfaces.ITag Tag(string memberName)
		{
			return AOPHelper.Module5.ConfigTagInterface;
		}

        [CLSCompliant(false)]
        public override Interop.ModuleServicesInterfaces.ITag2 Tag2(string memberName)
		{
			return AOPHelper.Module5.ConfigTagInterface as Interop.ModuleServicesInterfaces.ITag2;
		}
	}
}
