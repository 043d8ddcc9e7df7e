namespace BRARAREL.Helper.AOPCore.GeneralView
{
    using System;
    using System.Linq;
    using Interop.ModuleServicesInterfaces;
    using Interop.PSConnection;

    /// <summary>
    /// This class consolidates safety connection.
    /// </summary>
    public class SafetyConnectionData
    {
        /// <summary>
        /// m_isDirty field.
        /// </summary>
        private bool m_isDirty;

        /// <summary>
        /// m_connectionName field.
        /// </summary>
        private string m_connectionName;

        /// <summary>
        /// m_RPI field.
        /// </summary>
        private int m_RPI;

        /// <summary>
        /// m_timeoutMultiplier field.
        /// </summary>
        private int m_timeoutMultiplier;

        /// <summary>
        /// m_networkDelayMultiplier field.
        /// </summary>
        private int m_networkDelayMultiplier;

        /// <summary>
        /// m_safetyConnection field.
        /// </summary>
        private ISafetyConnection m_safetyConnection;

        /// <summary>Initializes a new instance of the <see cref="SafetyConnectionData"/> class.</summary>
        /// <param name="connectionName">The connectionName <see cref="System.String"/></param>
        /// <param name="rpi">The rpi <see cref="System.Int32"/></param>
        /// <param name="timeoutMultiplier">The timeoutMultiplier <see cref="System.Int32"/></param>
        /// <param name="networkDelayMultiplier">The networkDelayMultiplier <see cref="System.Int32"/></param>
        /// <param name="safetyConnection">safety connection<see cref="ISafetyConnection"/></param>
        [CLSCompliant(false)]
        public SafetyConnectionData(string connectionName, int rpi, int timeoutMultiplier, int networkDelayMultiplier, ISafetyConnection safetyConnection)
        {
            this.ConnectionName = connectionName;
            this.RPI = rpi;
            this.TimeoutMultiplier = timeoutMultiplier;
            this.NetworkDelayMultiplier = networkDelayMultiplier;
            this.SafetyConnection = safetyConnection;
        }

        /// <summary>
        /// Gets or sets a value indicating whether data is changed.
        /// </summary>
        public bool IsDirty
        {
            get
            {
                return m_isDirty;
            }

            set
            {
                m_isDirty = value;
            }
        }

        /// <summary>
        /// Gets or sets the ConnectionName.
        /// </summary>
        public string ConnectionName
        {
            get
            {
                return m_connectionName;
            }

            set
            {
                m_connectionName = value;
            }
        }

        /// <summary>
        /// Gets or sets the RPI.
        /// </summary>
        public int RPI
        {
            get
            {
                return m_RPI;
            }

            set
            {
                m_RPI = value;
            }
        }

        /// <summary>
        /// Gets or sets the TimeoutMultiplier.
        /// </summary>
        public int TimeoutMultiplier
        {
            get
            {
                return m_timeoutMultiplier;
            }

            set
            {
                m_timeoutMultiplier = value;
            }
        }

        /// <summary>
        /// Gets or sets NetWork Delay Multiplier.
        /// </summary>
        public int NetworkDelayMultiplier
        {
            get
            {
                return m_networkDelayMultiplier;
            }

            set
            {
                m_networkDelayMultiplier = value;
            }
        }

        /// <summary>
        /// Gets or sets the Safety Connection.
        /// </summary>
        [CLSCompliant(false)]
        public ISafetyConnection SafetyConnection
        {
            get
            {
                return m_safetyConnection;
            }

            set
            {
                m_safetyConnection = value;
            }
        }

        /// <summary>
        /// Gets the IConnection of the safety connection.
        /// </summary>
        [CLSCompliant(false)]
        public IConnection4 Connection
        {
            get
            {
                return SafetyConnection as IConnection4;
            }
        }

        /// <summary>
        /// Synchronize Date and status using safety connection .
        /// </summary>
        public void SyncData()
        {
            this.RPI = Connection.RPI;
            this.TimeoutMultiplier = SafetyConnection.TimeoutMultiplier;
            this.NetworkDelayMultiplier = SafetyConnection.NetworkDelayMultiplier;
            this.IsDirty = false;
        }

        /// <summary>
        /// Save Data to a list.
        /// </summary>
        public void SaveData()
        {
            SafetyConnection.NetworkDelayMultiplier = NetworkDelayMultiplier;
            SafetyConnection.TimeoutMultiplier = TimeoutMultiplier;

            if (!ConnectionName.Contains("Output"))
            {
                Connection.RPI = RPI;
            }
        }
    }
}
