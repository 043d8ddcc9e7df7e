/*
 * Gives frame-hosting startpoints a base that fixes their ID to the frame module and answers every
 * frame query with a neutral default. A derived class overrides only the members it can supply.
 * Anything left alone reports -1, false or an empty string. Ok, Apply and Cancel default to doing
 * nothing and returning false. Their matching Visible flags also default to false, so each button
 * stays hidden until a subclass turns it on.
 */
using BRARAREL.Common.PublicConstants;
using System.Threading.Tasks;

namespace BRARAREL.Common.Base
{
    /// <summary>
    /// This class supplies base methods, some of which are virtual 
    /// because not all hosts will have a frame & some of which are not
    /// because we did not give host the choice in whether they could be supported
    /// </summary>
    public abstract class FrameStartpoint : Startpoint
	{
        /// <summary>
        /// Runs the Startpoint constructor first and then overwrites its empty default ID, so ID
        /// reads Modules.FRAME_MODULE before Init is called. A later Init call replaces it with
        /// whatever ID core passes.
        /// </summary>
        protected FrameStartpoint() : base()
        {
            this.StartpointId = Modules.FRAME_MODULE;
        }

        #region virtual properties
        /// <summary>
        /// Like every integer query in this region, returns -1 unless a subclass overrides it.
        /// </summary>
        public virtual int ConfigID
        {
            get
            {
                return -1;
            }
        }

        public virtual int SelectedMajorRevision
        {
            get
            {
                return -1;
            }
        }

        public virtual int ProductCode
        {
            get
            {
                return -1;
            }
        }

        public virtual int ProductType
        {
            get
            {
                return -1;
            }
        }

        public virtual int VendorID
        {
            get
            {
                return -1;
            }
        }

        /// <summary>
        /// Boolean queries in this region default to false, so a base instance reports every flag
        /// as off.
        /// </summary>
        public virtual bool IsNewModule
        {
            get
            {
                return false;
            }
        }

        public virtual int ControllerMode
        {
            get
            {
                return -1;
            }
        }

        public virtual bool IsSafetySecured
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// String queries default to string.Empty rather than null, so callers can use the result
        /// without a null check.
        /// </summary>
        public virtual string BannerName
        {
            get
            {
                return string.Empty;
            }
        }

        public virtual string UpstreamLabel
        {
            get
            {
                return string.Empty;
            }
        }

        public virtual string DownstreamLabel
        {
            get
            {
                return string.Empty;
            }
        }

        public virtual string UpstreamValue
        {
            get
            {
                return string.Empty;
            }
        }
        
        public virtual string UpstreamValueB
        {
            get
            {
                return string.Empty;
            }
        }

        public virtual string DownstreamValue
        {
            get
            {
                return string.Empty;
            }
        }

        public virtual bool DownstreamPresent
        {
            get
            {
                return false;
            }
        }

        public virtual bool UpstreamBPresent
        {
            get
            {
                return false;
            }
        }

        public virtual bool RedundantEnabled
        {
            get
            {
                return false;
            }
        }

        public virtual string RedundantAddresses
        {
            get
            {
                return string.Empty;
            }
        }

        public virtual string Parent
        {
            get
            {
                return string.Empty;
            }
        }

        public virtual int StatusBar
        {
            get
            {
                return -1;
            }
        }

        public virtual string WorkstationStatus
        {
            get
            {
                return string.Empty;
            }
        }

        public virtual string ConnectionStatus
        {
            get
            {
                return string.Empty;
            }
        }

        public virtual string DeviceStatus
        {
            get
            {
                return string.Empty;
            }
        }

        public virtual bool UpstreamPortIsEthernet 
        {
            get
            {
                return false;
            }
        }

        public virtual bool RcpGatewayAddressesValid
        {
            get
            {
                return false;
            }
        }

        public virtual string RcpGatewayAddressesLabel
        {
            get 
            {
                return string.Empty;
            }
        }

        public virtual string RcpGatewayAddresses
        {
            get
            {
                return string.Empty;
            }
        }
        #endregion virtual properties

        #region virtual functions
        /// <summary>
        /// Awaiting an already finished Task.FromResult(false) completes at once, so the base
        /// returns false without yielding. ConfigureAwait(true) keeps any continuation on the
        /// captured context. Overrides can do real asynchronous work behind the same signature.
        /// </summary>
        public virtual async Task<bool> Ok()
		{   
			return await Task.FromResult(false).ConfigureAwait(true);
		}

        /// <summary>
        /// Defaults to false, which keeps the Ok action hidden unless a subclass turns it on
        /// together with Ok.
        /// </summary>
        public virtual bool OkVisible
        {
            get
            {
                return false;
            }
        }
        
        /// <summary>
        /// Same pattern as Ok: a completed task yielding false unless overridden.
        /// </summary>
        public virtual async Task<bool> Apply()
        {
            return await Task.FromResult(false).ConfigureAwait(true);
        }
        
        public virtual bool ApplyVisible
        {
            get
            {
                return false;
            }
        }
		
        /// <summary>
        /// Unlike Ok and Apply, Cancel is synchronous and returns false in the base.
        /// </summary>
        public virtual bool Cancel()
		{
			return false;
		}

        public virtual bool CancelVisible
		{
			get
			{
				return false;
			}
		}

        public virtual bool HelpVisible
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// Both arguments are ignored here, and the base always returns an empty string that a
        /// subclass replaces with its own tree text.
        /// </summary>
        public virtual string GetNavigationTree(string viewSetID, string viewSetData)
        {
            return string.Empty;
        }
        #endregion
    }
}
