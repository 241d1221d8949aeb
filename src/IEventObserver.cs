/*
 * Callback contract through which an ExtensionEvent is handed to an observer.
 */
using Lantedor.UnitCertificationTool.Utils;

namespace ExtensionWrapper
{
    public interface IEventObserver
    {
        void OnEventReceived(ExtensionEvent receivedEvent);
    }
}
