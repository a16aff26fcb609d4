using DLMSWebAPI.Models;

namespace DLMSWebAPI.Controllers
{
    /// <summary>
    /// Sends a dispatched tow to CAD through the BizTalk service (TowModuleCADCall does the work)
    /// and answers "success" or the error CAD's answer gave.
    /// </summary>
    public class CADCall
    {
        public string CADServiceCall(VehicleDetails VD, bool UpdateSts)
        {
            string TCN, errMsg;
            // A dispatch is a new tow of dispatch type 2, as FI_SaveDispatch saves it.
            bool sent = new TowModuleCADCall().CADCall(VD, UpdateSts, string.Empty, 2, VD.TowReasonId, out TCN, out errMsg);
            return sent ? "success" : errMsg;
        }
    }
}
