/*
 * Contract for a component whose call handling is started and stopped on demand.
 */
namespace Daltenor.Oib
{
    public interface IReceiver
    {
        void StartReceiver();
        void StopReceiver();
    }
}
