/*
 * Carries a status change for one dispatch: dispatch id, status id, date as text and who made the
 * change; the nullable ids let a missing value read null rather than 0.
 */
using System;
using System.Web;

namespace DLMSWebAPI.Models
{
    public class SaveDispatchStatus
    {
        private Nullable<int> _dispatchId;
        private Nullable<int> _statusId;
        private string _date;
        private string _ModifiedBy;

        public Nullable<int> dispatchId { get => _dispatchId; set => _dispatchId = value; }
        public Nullable<int> statusId { get => _statusId; set => _statusId = value; }
        public string date { get => _date; set => _date = value; }
        public string ModifiedBy { get => _ModifiedBy; set => _ModifiedBy = value; }

    }
}
