using System;
using System.Threading;
using System.Windows.Forms;
using Belrilor.Vci3;
using Belrilor.Vci3.Bal;
using Belrilor.Vci3.Bal.Can;
using Belrilor.ProtocolEngines.CanOpen.CanServices;
using ResourceLoading;
using TypeConverters;
using CanBitrate = Belrilor.ProtocolEngines.CanOpen.CanBitrate;
using CanOperatingModes = Belrilor.ProtocolEngines.CanOpen.CanServices.CanOperatingModes;

namespace CanLines 
{
	/// <summary>
	/// 	Manages a CAN line and the controller that is attached to it.
	/// </summary>
	/// 
	/// <remarks>
	///		Besides controlling the active state of the associated CAN line, this class allows to set/get the line's bit transfer rate as well as the line's operating mode. 
	/// </remarks>
	internal partial class CanLineManager 
	{
    /// <summary>
    ///   Constructs a line manager with the given parent control, bit transfer rate and operating mode.
    /// </summary>
    /// <param name="parent">Reference of the control the controller collection is associated with.</param>
    /// <param name="bitrate">Initial bit transfer rate of the line.</param>
    /// <param name="opmode">Initial operating mode of the line.</param>
		public CanLineManager(Control parent, CanBitrate bitrate, CanOperatingModes opmode) 
		{
			// The initial values only take effect on the hardware when the line is later started
			// or a setter re-initialises it.
			m_btr = CanTypeConverter.ToVci3Bitrate(bitrate);
			m_opmode = (Belrilor.Vci3.Bal.Can.CanOperatingModes)opmode;
			m_ctrls = new ControllerCollection(parent);
		}

    /// <summary>
    ///   Gets the object used to synchronize access to the line.
    /// </summary>
    public object SyncRoot 
    {
      get 
      {
        return m_syncRoot;
      }
    }

    /// <summary>
    ///   Gets or sets whether the line is started.
    /// </summary>
    public bool IsLineRunning 
    {
      get 
      {
        lock (m_syncRoot) 
        {
          if (m_disposed)
            throw new ObjectDisposedException(ToString());

          return QueryLineRunning();
        }
      }
      set 
      {
        lock (m_syncRoot) 
        {
          if (m_disposed)
            throw new ObjectDisposedException(ToString());

          if (m_hwctrl != null) 
          {
            try 
            {
              if (value) 
              {
                m_hwctrl.InitLine(m_opmode, m_btr);
                m_hwctrl.StartLine();
              }
              else
                m_hwctrl.ResetLine();
            }
            catch (VciException) 
            {
              // A VCI failure tears down the channel, queues, socket and control and forgets the
              // device, so later calls see the line as having no device.
              CloseLine();
              m_devc = null;
              throw new CanAccessException(ResourceLoader.ReadEncodedString(1590));
            }

            // wait until the line has taken the requested state
            int count = 0;
            // Polls every 100 ms and gives up after 600 polls, so the line has about 60 seconds to
            // reach the requested state before a CanAccessException is thrown.
            while (QueryLineRunning() != value) 
            {
              Thread.Sleep(100);
              count++;
              if (count >= 600)
                throw new CanAccessException(ResourceLoader.ReadEncodedString(1666));
            }
          }
          else
            throw new CanAccessException(ResourceLoader.ReadEncodedString(1738));
        }
      }
    }

    /// <summary>
    /// Callers hold m_syncRoot; without a socket the line counts as not running, and a VCI failure
    /// closes the line and also reports not running.
    /// </summary>
    private bool QueryLineRunning() 
    {
      bool running;
      if (m_socket != null) 
      {
        try 
        {
          // A line still in init mode counts as not running.
          CanLineStatus status = m_socket.LineStatus;
          running = !status.IsInInitMode;
        }
        catch (VciException) 
        {
          CloseLine();
          m_devc = null;
          running = false;
        }
      }
      else
        return false;
      return running;
    }

    /// <summary>
    ///   Gets the bus overrun status of the line.
    /// </summary>
    public bool Overrun 
		{
			get 
			{
        lock (m_syncRoot) 
        {
          if (m_disposed)
            throw new ObjectDisposedException(ToString());

          if (m_socket != null) 
          {
            bool overrun = false;
            try 
            {
              CanLineStatus status = m_socket.LineStatus;
              overrun = status.HasErrorOverrun;
            }
            catch (VciException) 
            {
              CloseLine();
              m_devc = null;
              return false;
            }
            return overrun;
          }
          return false;
        }
			}			
		}

    /// <summary>
    ///   Gets the reference of the message reader object of the line.
    /// </summary>
    public ICanMessageReader MessageReader 
    {
      get 
      {
        lock (m_syncRoot) 
        {
          if (m_disposed)
            throw new ObjectDisposedException(ToString());
          
          return m_rxqueue;
        }
      }			
    }
    
    /// <summary>
    ///   Gets the reference of the message writer object of the line.
    /// </summary>
    public ICanMessageWriter MessageWriter 
    {
      get
      {
        lock (m_syncRoot) 
        {
          if (m_disposed)
            throw new ObjectDisposedException(ToString());

          return m_txqueue;
        }
      }
    }

    /// <summary>
    ///   Gets the port number of the line.
    /// </summary>
    public short PortNumber 
    {
      get 
      {
        lock (m_syncRoot) 
        {
          if (m_disposed)
            throw new ObjectDisposedException(ToString());

          return m_port;
        }
      }			
    }

    /// <summary>
    ///   Gets a new controller object for the device and port the line is associated with, or null if there's no device.
    /// </summary>
    public Controller ActiveController 
    {
      get
      {
        lock (m_syncRoot) 
        {
          if (m_disposed)
            throw new ObjectDisposedException(ToString());

          if (m_devc != null)
            return new Controller(m_devc, m_port, m_devc.Description, "");
          return null;
        }
      }			
		}

    /// <summary>
    ///   Gets the collection of controllers of the line.
    /// </summary>
    public ControllerCollection Controllers 
    {
      get
      {
        lock (m_syncRoot) 
        {
          if (m_disposed)
            throw new ObjectDisposedException(ToString());

          return m_ctrls;
        }
      }			
    }

    /// <summary>
    ///   Gets or sets the bit transfer rate of the line.
    /// </summary>
    public CanBitrate Bitrate 
		{
			get 
			{
        lock (m_syncRoot) 
        {
          if (m_disposed)
            throw new ObjectDisposedException(ToString());

          Belrilor.Vci3.Bal.Can.CanBitrate bitrate;
          if (m_socket != null) 
          {
            try 
            {
              CanLineStatus status = m_socket.LineStatus;
              bitrate = status.Bitrate;
              // A bit rate with both timing registers zero is reported as Empty and is not copied
              // into m_btr, so the last known rate is kept.
              if ((bitrate.Btr0 == 0) && (bitrate.Btr1 == 0))
                return CanBitrate.Empty;

              m_btr = bitrate;
            }
            catch (VciException) 
            { 
              CloseLine();
              m_devc = null;
              return CanBitrate.Empty;
            }
            return new CanBitrate(m_btr.Btr0, m_btr.Btr1, m_btr.Name);
          }
          else
            return new CanBitrate(m_btr.Btr0, m_btr.Btr1, m_btr.Name);
        }
			}			
			set 
			{
        lock (m_syncRoot) 
        {
          if (m_disposed)
            throw new ObjectDisposedException(ToString());
				
          //set new parameter
          Belrilor.Vci3.Bal.Can.CanBitrate btr = CanTypeConverter.ToVci3Bitrate(value);
          // Both timing registers zero is rejected, so m_btr never holds an empty bit rate from
          // this setter.
          if ((btr.Btr0 != 0) || (btr.Btr1 != 0)) 
          {
            m_btr = btr;
          }
          else
            throw new ArgumentException(ResourceLoader.ReadEncodedString(1846), ResourceLoader.ReadEncodedString(1860));

          // apply direct set of parameter in case the line is initialized
          if (m_hwctrl != null) 
          {
            try 
            {
              CanLineStatus status = m_hwctrl.LineStatus;
              m_hwctrl.ResetLine();
              m_hwctrl.InitLine(m_opmode, m_btr);
              // Remembers whether the line was running before the reset, so it is restarted only
              // in that case and a stopped line stays in init mode with the new bit rate.
              if (!status.IsInInitMode)
                m_hwctrl.StartLine();
            }
            catch (VciException e) 
            {
              CloseLine();
              m_devc = null;
              throw new CanAccessException(e.Message, e);
            }
				
            // Only reached when reset, init and optional restart all succeeded; on a VCI failure
            // the line is closed, m_btr already holds the new value and the failure is thrown.
            m_btr = CanTypeConverter.ToVci3Bitrate(value);
          }
          else
            throw new CanAccessException(ResourceLoader.ReadEncodedString(1918));
        }
			}			
		}

    /// <summary>
    ///   Gets or sets the operating mode of the line.
    /// </summary>
    public CanOperatingModes OperatingMode 
		{
			get 
			{
        lock (m_syncRoot) 
        {
          if (m_disposed)
            throw new ObjectDisposedException(ToString());

          Belrilor.Vci3.Bal.Can.CanOperatingModes opmode = 0;
          if (m_socket != null) 
          {
            try 
            {
              CanLineStatus status = m_socket.LineStatus;
              opmode = status.OperatingMode;
              // A zero mode is reported as Undefined and does not overwrite the cached m_opmode.
              if (opmode == 0) 
                return CanOperatingModes.Undefined;
              m_opmode = opmode;
            }
            catch (VciException) 
            { 
              CloseLine();
              m_devc = null;
              return CanOperatingModes.Undefined;
            }
            return (CanOperatingModes)opmode;
          }
          // Without a socket this returns the zero mode from the local, not the cached m_opmode.
          return (CanOperatingModes)opmode;
        }
			}			
			set 
			{
        lock (m_syncRoot) 
        {
          if (m_disposed)
            throw new ObjectDisposedException(ToString());
				
          //set mode
          Belrilor.Vci3.Bal.Can.CanOperatingModes mode = (Belrilor.Vci3.Bal.Can.CanOperatingModes)value;
          // Zero means no mode was given, so the default standard, extended and error-frame
          // combination is used, the same as the field's initial value.
          if (mode != 0)
            m_opmode = mode;
          else
            m_opmode = Belrilor.Vci3.Bal.Can.CanOperatingModes.Standard | Belrilor.Vci3.Bal.Can.CanOperatingModes.Extended | Belrilor.Vci3.Bal.Can.CanOperatingModes.ErrFrame;

          // apply direct set of parameter in case the line is initialized
          if (m_hwctrl != null) 
          {
            try 
            {
              CanLineStatus status = m_hwctrl.LineStatus;
              // Reset and re-init make the new mode take effect at once; the line is restarted
              // only if it was running before.
              m_hwctrl.ResetLine();
              m_hwctrl.InitLine(m_opmode, m_btr); 
              if (!status.IsInInitMode)			
                m_hwctrl.StartLine();
            }
            catch (VciException e) 
            { 
              CloseLine();
              m_devc = null;
              throw new CanAccessException(e.Message, e);
            }
          }
          else
            throw new CanAccessException(ResourceLoader.ReadEncodedString(2020));
        }
			}			
		}

    /// <summary>
    ///   Gets a <see cref="Boolean"/> value determining whether a device is associated with the line or not.
    /// </summary>
    public bool HasVciDevice 
		{
			get 
			{
        lock (m_syncRoot) 
        {
          if (m_disposed)
            throw new ObjectDisposedException(ToString());

          if (m_devc != null)
            return true;
          return false;
        }
			}			
		}

    /// <exclude/>
    public void ReleaseResources() 
    {
      lock (m_syncRoot) 
      {
        // A second call is a no-op; every other member throws ObjectDisposedException once this
        // flag is set.
        if (m_disposed)
          return;

        m_disposed = true;

        if (m_rxqueue != null) 
        {
          m_rxqueue.Dispose();
          m_rxqueue = null;
        }

        if (m_txqueue != null) 
        {
          m_txqueue.Dispose();
          m_txqueue = null;
        }

        if (m_vciCh != null) 
        {
          m_vciCh.Dispose();
          m_vciCh = null;
        }

        if (m_socket != null) 
        {
          m_socket.Dispose();
          m_socket = null;
        }

        if (m_hwctrl != null) 
        {
          m_hwctrl.Dispose();
          m_hwctrl = null;
        }

        if (m_controller != null) 
        {
          if (m_controller.GetCanControl() != null) 
          {
            // The controller's control is disposed even when it is the shared m_hwctrl, which was
            // already disposed just above.
            m_controller.GetCanControl().Dispose();
            m_controller.SetCanControl(null);
          }
          m_controller = null;
        }

        if (m_bal != null)
          m_bal.Dispose();

        if (m_devc != null)
          m_devc.Dispose();

        // m_bal and m_devc are disposed but left set; the disposed flag keeps them from being used
        // again.
        m_ctrls = null;
      }
    }

    /// <exclude/>
    public bool AttachController(Controller ctrl) 
    {
      // Runs before taking the lock, so any previously attached controller releases its control
      // first; DetachController locks on its own.
      DetachController();

      lock (m_syncRoot) 
      {
        if (m_disposed)
          throw new ObjectDisposedException(ToString());

        m_controller = ctrl;
        IBalObject bal = null;
        try 
        {
          bal = (IBalObject)ctrl.GetDevice().OpenBusAccessLayer();
          ctrl.SetCanControl((ICanControl)bal.OpenSocket((byte)ctrl.PortNumber, typeof(ICanControl)));
          // The bus access layer is only needed to open the socket and is released right away; the
          // control stays owned by the controller.
          bal.Dispose();
          return true;
        }
        catch (VciException) 
        {
          ctrl.SetCanControl(null);
          if (bal != null)
            bal.Dispose();

          // share the line's control in case the controller addresses the same device and port
          if ((m_devc != null) && ctrl.EqualsParameters(m_devc.UniqueHardwareId, m_port) && (m_hwctrl != null)) 
          {
            ctrl.SetCanControl(m_hwctrl);
            return true;
          }
          return false;
        }
      }
    }

    /// <exclude/>
    public void DetachController() 
    {
      lock (m_syncRoot) 
      {
        if (m_disposed)
          throw new ObjectDisposedException(ToString());

        if (m_controller != null) 
        {
          if (m_controller.GetCanControl() != null) 
          {
            // A control shared with the line is not disposed here, so the line keeps a usable
            // m_hwctrl.
            if (m_controller.GetCanControl() != m_hwctrl)
              m_controller.GetCanControl().Dispose();
            m_controller.SetCanControl(null);
          }
          m_controller = null;
        }
      }
    }

    /// <exclude/>
    public void ConnectControl() 
    {
      lock (m_syncRoot) 
      {
        if (m_disposed)
          throw new ObjectDisposedException(ToString());

        if (m_controller == null)
          throw new CanAccessException(ResourceLoader.ReadEncodedString(2132));

        if ((m_devc != null) && m_controller.EqualsParameters(m_devc.UniqueHardwareId, m_port)) 
        {
          // The controller addresses the device already held, so its control is reused and nothing
          // is reopened.
          if (m_hwctrl == null)
            m_hwctrl = m_controller.GetCanControl();
          return;
        }

        OpenController(m_controller);
      }
    }

    private void CloseLine() 
    {
      // Only the receive queue is released under the lock; the remaining members are released
      // without it, so callers are expected to already hold m_syncRoot.
      lock (m_syncRoot) 
      {
        if (m_rxqueue != null) 
        {
          m_rxqueue.Dispose();
          m_rxqueue = null;
        }
      }

      if (m_txqueue != null) 
      {
        m_txqueue.Dispose();
        m_txqueue = null;
      }

      if (m_vciCh != null) 
      {
        try 
        {
          // Deactivation errors are ignored so the channel is still disposed in the finally block.
          m_vciCh.Deactivate();
        }
        catch (VciException) 
        {
        }
        finally 
        {
          m_vciCh.Dispose();
          m_vciCh = null;
        }
      }

      if (m_socket != null) 
      {
        m_socket.Dispose();
        m_socket = null;
      }

      if (m_hwctrl != null) 
      {
        m_hwctrl.Dispose();
        m_hwctrl = null;
      }

      if (m_bal != null) 
      {
        m_bal.Dispose();
        m_bal = null;
      }
    }

    /// <exclude/>
    public CanBitrate DetectBitrate() 
    {
      CanBitrate bitrate;
      bool lineReset = false;
      Belrilor.Vci3.Bal.Can.CanBitrate[] btr;
      CanBitrate[] bitrates;
      int index;

      lock (m_syncRoot) 
      {
        if (m_disposed)
          throw new ObjectDisposedException(ToString());
      }

      bitrate = CanBitrate.Empty;
      if (m_devc == null)
        throw new CanAccessException(ResourceLoader.ReadEncodedString(2184));
      if (m_hwctrl == null)
        throw new CanAccessException(ResourceLoader.ReadEncodedString(2254));

      btr = Belrilor.Vci3.Bal.Can.CanBitrate.CiaBitRates;
      bitrates = CanBitrate.GetCiaBitRates();
      index = 0;
      try 
      {
        // Bit rate detection needs the controller out of the running state, so a running line is
        // reset first and restarted in the finally block.
        if (IsLineRunning) 
        {
          m_hwctrl.ResetLine();
          lineReset = true;
        }
				
        // Listens for up to 1000 with each CiA bit rate from the table; the returned index selects
        // the matching entry of the parallel CanBitrate table.
        index = m_hwctrl.DetectBaud(1000, btr);
        // Every index of the table counts as detected, the first entry included.
        if (index >= 0)
          bitrate = bitrates[index];
        else
          throw new CanAccessException(ResourceLoader.ReadEncodedString(2434));
      }
      catch 
      {
        // Every failure, including the no-match exception thrown above, is replaced by this
        // CanAccessException.
        throw new CanAccessException(ResourceLoader.ReadEncodedString(2596));
      }
      finally 
      {
        if (lineReset) 
        {
          // Restores the line with the stored mode and bit rate it had before detection.
          m_hwctrl.InitLine(m_opmode, m_btr);
          m_hwctrl.StartLine();
        }
      }
      // Runs only after a successful detection and goes through the Bitrate setter, so the
      // detected rate is applied to the hardware.
      Bitrate = bitrates[index];
      return bitrate;
    }

    #region Private members
    private object m_syncRoot = new object();
    private IBalObject m_bal;
    private ICanChannel m_vciCh;
    private ICanMessageReader m_rxqueue;
    private ICanMessageWriter m_txqueue;
    private ICanSocket m_socket;
    private ICanControl m_hwctrl;
    private short m_port;
    private IVciDevice m_devc;
    private ControllerCollection m_ctrls;
    private Controller m_controller;
    private Belrilor.Vci3.Bal.Can.CanBitrate m_btr = Belrilor.Vci3.Bal.Can.CanBitrate.Cia125KBit;
    private Belrilor.Vci3.Bal.Can.CanOperatingModes m_opmode = Belrilor.Vci3.Bal.Can.CanOperatingModes.Standard | Belrilor.Vci3.Bal.Can.CanOperatingModes.Extended | Belrilor.Vci3.Bal.Can.CanOperatingModes.ErrFrame;
    private bool m_disposed;
    #endregion Private members
  }
}
