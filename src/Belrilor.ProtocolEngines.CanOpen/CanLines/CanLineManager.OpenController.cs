using Belrilor.Vci3;
using Belrilor.Vci3.Bal.Can;
using Belrilor.ProtocolEngines.CanOpen.CanServices;

namespace CanLines
{
	internal partial class CanLineManager
	{
    /// <summary>
    ///   Opens the line of the given controller: its status socket, its control and a message channel with reader and writer.
    /// </summary>
    /// <remarks>
    ///   Callers hold m_syncRoot. The line is opened in init mode; it is started through IsLineRunning.
    /// </remarks>
    private void OpenController(Controller ctrl)
    {
      CloseLine();
      m_devc = ctrl.GetDevice();
      m_port = ctrl.PortNumber;
      try 
      {
        m_bal = m_devc.OpenBusAccessLayer();
        m_socket = (ICanSocket)m_bal.OpenSocket((byte)m_port, typeof(ICanSocket));
        m_hwctrl = ctrl.GetCanControl();
        m_vciCh = (ICanChannel)m_bal.OpenSocket((byte)m_port, typeof(ICanChannel));
        m_rxqueue = m_vciCh.GetMessageReader();
        m_txqueue = m_vciCh.GetMessageWriter();
        m_vciCh.Activate();
      }
      catch (VciException) 
      {
        CloseLine();
        m_devc = null;
        throw new CanAccessException("The line of the CAN controller could not be opened.");
      }
    }
  }
}
