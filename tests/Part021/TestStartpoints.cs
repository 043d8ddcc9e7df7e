using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using BRARAREL.Common.Base;
using BRARAREL.Common.Interfaces;

namespace BRARAREL.Tests.Part021
{
    /// <summary>
    /// Startpoint named by Profile/ED_Main.TestDevice.xml (helper "Test" in BRARAREL.Tests.dll).
    /// </summary>
    public class TestHelper : Startpoint2
    {
        private readonly Dictionary<int, double> m_channels = new Dictionary<int, double> { { 0, 1.5 }, { 1, 2.5 } };

        public int Counter { get; set; } = 7;

        public bool CounterDirty => Counter != 7;

        public bool ModuleAError { get; set; }

        public double GetValue(int channel) => m_channels[channel];

        public void SetValue(int channel, double value) => m_channels[channel] = value;

        public string Describe(string text) => text;

        public int Fail() => throw new InvalidOperationException("device not ready");

        public void ResetCounter(out int previous)
        {
            previous = Counter;
            Counter = 0;
        }

        public override bool IsCommunicationErrorModuleA() => ModuleAError;
    }

    /// <summary>
    /// The frame module of the test device (what the bridge's frame helper answers for the module).
    /// </summary>
    public class TestFrame : FrameStartpoint
    {
        public override int VendorID => 1;
        public override int ProductType => 7;
        public override int ProductCode => 100;
        public override int SelectedMajorRevision => 2;
        public override int ConfigID => 1;
    }

    /// <summary>
    /// The host's help handler: keeps what it was asked to open.
    /// </summary>
    public class TestHelpHandler : IHelpNotificationHandler
    {
        public BlockingCollection<string> Opened { get; } = new BlockingCollection<string>();

        public void OpenHelp(string onlineSubPath, string offlinePath) => Opened.Add(onlineSubPath + "|" + offlinePath);
    }
}
