using System;

namespace Belrilor.ProtocolEngines.CanOpen
{
	//===========================================================================
	public partial class CanOpenProtocolEngine : IDisposable
	{
		#region private Fields
		/// <summary>
		/// object to provide thread synchronization
		/// </summary>
		private object syncObject;

		/// <summary>
		/// Created in the public constructor and disposed last in Dispose, after every service that
		/// was built on it.
		/// </summary>
		private Belrilor.ProtocolEngines.CanOpen.CanServices.CanAccess    canAccess0;

		private Belrilor.ProtocolEngines.CanOpen.LssServices.LssMaster    lssAccess0;

		private Belrilor.ProtocolEngines.CanOpen.NetworkServices.NmtMaster     nmtMaster0;

        private Belrilor.ProtocolEngines.CanOpen.NetworkServices.EmergencyConsumer emcyConsumer0;

        private Belrilor.ProtocolEngines.CanOpen.NetworkServices.SyncProducer  syncProducer0;

        private Belrilor.ProtocolEngines.CanOpen.NetworkServices.TimestampProducer syncTsProducer0;

        private Belrilor.ProtocolEngines.CanOpen.NmtErrorControlServices.NmtErrorControlMaster nmtErrControl0;

        private Belrilor.ProtocolEngines.CanOpen.PdoServices.PdoProducerConsumer  pdoProducerConsumer0;

        private Belrilor.ProtocolEngines.CanOpen.SdoServices.SdoClient sdoClient0;

        /// <summary>
        /// Set only after all services have been shut down; once true, every property getter throws
        /// ObjectDisposedException.
        /// </summary>
        private bool disposed0 = false;
		#endregion

		#region public Properties
		/// <summary>
		/// Gets the CAN-Access class.
		/// </summary>
		public virtual CanServices.CanAccess CanAccess
		{
			get
			{
				// The lock makes the disposed check and the field read one step, so a getter never
				// returns a service while Dispose is running on another thread.
				System.Threading.Monitor.Enter(syncObject);
				try
				{
					if (disposed0)
						throw new System.ObjectDisposedException(this.ToString());
					return canAccess0;
				}
				finally { System.Threading.Monitor.Exit(syncObject); } 
			}
		}

		/// <summary>
		/// Gets the LSS Master class.
		/// </summary>
		public virtual Belrilor.ProtocolEngines.CanOpen.LssServices.LssMaster LssMaster
		{
			get
			{
				System.Threading.Monitor.Enter(syncObject);
				try
				{
					if (disposed0)
						throw new System.ObjectDisposedException(this.ToString());
					return lssAccess0;
				}
				finally { System.Threading.Monitor.Exit(syncObject); } 
			}
		}

		/// <summary>
		/// Gets the NMT Master class.
		/// </summary>
		public virtual NetworkServices.NmtMaster NmtMaster
		{
			get
			{
				System.Threading.Monitor.Enter(syncObject);
				try
				{
					if (disposed0)
						throw new System.ObjectDisposedException(this.ToString());
					return nmtMaster0;
				}
				finally { System.Threading.Monitor.Exit(syncObject); } 
			}
		}

		/// <summary>
		/// Gets the EMCY Consumer class.
		/// </summary>
		public virtual NetworkServices.EmergencyConsumer EmergencyConsumer
		{
			get
			{
				System.Threading.Monitor.Enter(syncObject);
				try
				{
					if (disposed0)
						throw new System.ObjectDisposedException(this.ToString());
					return emcyConsumer0;
				}
				finally { System.Threading.Monitor.Exit(syncObject); } 
			}
		}

		/// <summary>
		/// Gets the SYNC Producer class.
		/// </summary>
		public virtual NetworkServices.SyncProducer SyncProducer
		{
			get
			{
				System.Threading.Monitor.Enter(syncObject);
				try
				{
					if (disposed0)
						throw new System.ObjectDisposedException(this.ToString());
					return syncProducer0;
				}
				finally { System.Threading.Monitor.Exit(syncObject); } 
			}
		}
        
		/// <summary>
		/// Gets the Timestamp Producer class.
		/// </summary>
		public virtual NetworkServices.TimestampProducer TimestampProducer
		{
			get
			{
				System.Threading.Monitor.Enter(syncObject);
				try
				{
					if (disposed0)
						throw new System.ObjectDisposedException(this.ToString());
					return syncTsProducer0;
				}
				finally { System.Threading.Monitor.Exit(syncObject); } 
			}
		}
                
		/// <summary>
		/// Gets the Nmt Error Control Master class.
		/// </summary>
		public virtual Belrilor.ProtocolEngines.CanOpen.NmtErrorControlServices.NmtErrorControlMaster NmtErrorControlMaster
		{
			get
			{
				System.Threading.Monitor.Enter(syncObject);
				try
				{
					if (disposed0)
						throw new System.ObjectDisposedException(this.ToString());
					return nmtErrControl0;
				}
				finally { System.Threading.Monitor.Exit(syncObject); } 
			}
		}

		/// <summary>
		/// Gets the PDO Protocol.
		/// </summary>
		public virtual Belrilor.ProtocolEngines.CanOpen.PdoServices.PdoProducerConsumer PdoProducerConsumer
		{
			get
			{
				System.Threading.Monitor.Enter(syncObject);
				try
				{
					if (disposed0)
						throw new System.ObjectDisposedException(this.ToString());
					return pdoProducerConsumer0;
				}
				finally { System.Threading.Monitor.Exit(syncObject); } 
			}
		}
		/// <summary>
		/// Gets the SDO Client.
		/// </summary>
		public virtual Belrilor.ProtocolEngines.CanOpen.SdoServices.SdoClient SdoClient
		{
			get
			{
				System.Threading.Monitor.Enter(syncObject);
				try
				{
					if (disposed0)
						throw new System.ObjectDisposedException(this.ToString());
					return sdoClient0;
				}
				finally { System.Threading.Monitor.Exit(syncObject); } 
			}
		}
		#endregion

		#region public Constructors and Destructors

		//-----------------------------------------------------------------------
		protected CanOpenProtocolEngine()
		{
			// This constructor creates no CAN access or services, so every field stays null until
			// a derived class assigns it, and Dispose would throw on the first service call.
			syncObject = new object();
			InitializeBindings(this);
		}

		/// <summary>
		/// Passing a null synchronization control hands null to every service constructor that
		/// takes one.
		/// </summary>
		public CanOpenProtocolEngine(bool use29Bit, byte parallelSdoChannels)
			: this(null, use29Bit, parallelSdoChannels)
		{

		}

		//-----------------------------------------------------------------------
		public CanOpenProtocolEngine(System.Windows.Forms.Control syncronizationControl, bool use29Bit, byte parallelSdoChannels)
		{
			syncObject = new object();
			InitializeBindings(this);
            // The bus starts at the 125 kBit rate and allows standard, extended and error frames
            // together, whatever use29Bit says; use29Bit reaches only the SYNC and timestamp
            // producers.
            canAccess0 = new CanServices.CanAccess(syncronizationControl, CanBitrate.Cia125KBit, CanServices.CanOperatingModes.Standard
                                                                                       | CanServices.CanOperatingModes.Extended
                                                                                       | CanServices.CanOperatingModes.ErrFrame);
			// Every service below takes this same CanAccess instance, so it has to exist before
			// any of them is created.
			lssAccess0 = new Belrilor.ProtocolEngines.CanOpen.LssServices.LssMaster(canAccess0, syncronizationControl, 500);

            // Protocol-Services
            nmtMaster0              = new Belrilor.ProtocolEngines.CanOpen.NetworkServices.NmtMaster(canAccess0);
			syncProducer0           = new Belrilor.ProtocolEngines.CanOpen.NetworkServices.SyncProducer(canAccess0, 500L, use29Bit, syncronizationControl);
			syncTsProducer0         = new Belrilor.ProtocolEngines.CanOpen.NetworkServices.TimestampProducer(canAccess0, use29Bit);
			emcyConsumer0           = new Belrilor.ProtocolEngines.CanOpen.NetworkServices.EmergencyConsumer(canAccess0, (short)10, syncronizationControl);
            pdoProducerConsumer0    = new Belrilor.ProtocolEngines.CanOpen.PdoServices.PdoProducerConsumer(canAccess0, syncronizationControl);
            // The number of parallel SDO channels comes from the caller; the other numeric
            // arguments are fixed here.
            sdoClient0              = new Belrilor.ProtocolEngines.CanOpen.SdoServices.SdoClient(canAccess0, 500, (short)64, parallelSdoChannels, syncronizationControl);
            nmtErrControl0          = new Belrilor.ProtocolEngines.CanOpen.NmtErrorControlServices.NmtErrorControlMaster(canAccess0, syncronizationControl);
		}

		//-----------------------------------------------------------------------
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2213:DisposableFieldsShouldBeDisposed", MessageId = "lssAccess0")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2213:DisposableFieldsShouldBeDisposed", MessageId = "nmtMaster0")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2213:DisposableFieldsShouldBeDisposed", MessageId = "emcyConsumer0")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2213:DisposableFieldsShouldBeDisposed", MessageId = "syncProducer0")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2213:DisposableFieldsShouldBeDisposed", MessageId = "syncTsProducer0")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2213:DisposableFieldsShouldBeDisposed", MessageId = "nmtErrControl0")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2213:DisposableFieldsShouldBeDisposed", MessageId = "pdoProducerConsumer0")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2213:DisposableFieldsShouldBeDisposed", MessageId = "sdoClient0")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2002:DoNotLockOnObjectsWithWeakIdentity", MessageId = "syncObject")]
        public virtual void Dispose()
		{
			// Uses the same lock as the getters, so no getter can hand out a service while it is
			// being disposed.
			lock (syncObject)
			{
				// A second call does nothing, because the flag is only set once the whole sequence
				// has run.
				if(!disposed0)
				{
                    // Protocols
					nmtErrControl0.Dispose();
					sdoClient0.Dispose();
					pdoProducerConsumer0.Dispose();
					emcyConsumer0.Dispose();
					syncTsProducer0.Dispose();
					// The SYNC producer is stopped through Dispose2 and the NMT master through
					// Shutdown, not through Dispose.
					syncProducer0.Dispose2();
					nmtMaster0.Shutdown();
					lssAccess0.Dispose();

					// Dispose CanAccess here, because it is used in d'tor of often used protocols above
					canAccess0.Dispose();

					// If any service throws while disposing, this line is never reached, and the
					// next Dispose call starts the whole sequence again.
					disposed0 = true;
				}
			}
		}
		#endregion
	}
}
