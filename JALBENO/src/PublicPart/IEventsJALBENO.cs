using System.Runtime.InteropServices;

namespace JALBENO.PublicPart
{
    /// <summary>
    /// COM source (events) interface of RevProjManagement. No events are raised.
    /// </summary>
    [ComVisible(true), Guid("5C2E1B7A-3F64-4B8E-9A1D-2E7F0C4B6D93"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IEventsJALBENO
    {
    }
}
