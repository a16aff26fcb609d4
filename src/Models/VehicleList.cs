using System;
using System.Collections.Generic;

namespace DLMSWebAPI.Models
{
    public class VehicleList
    {
         GetVehicleDetail_Result VehicleDetail;
         List<GetOwnerDetails_Result> OwnerDetailsList;
         List<GetLienDetails_Result> LienDetailsList;
          public GetVehicleDetail_Result VehicleDetails
        {
            get { return VehicleDetail; }
            set
            {
                VehicleDetail = value;
            }
        }
        public List<GetOwnerDetails_Result> OwnerList
        {
            get
            {
                return OwnerDetailsList;
            }
            set
            {
                OwnerDetailsList = value;
            }
        }
        public List<GetLienDetails_Result> LienList
        {
            get
            {
                return LienDetailsList;
            }
            set
            {
                LienDetailsList = value;
            }
        }

        
    }

    public class Veh_Make
    {
        int _Make_id;

        public int Make_Id
        {
            get { return _Make_id; }
            set { _Make_id = value; }
        }

        string _Make_Desc;

        public string Make_Desc
        {
            get { return _Make_Desc; }
            set { _Make_Desc = value; }
        }

        public Veh_Make(int makeId, string makeDesc)
        {
            Make_Id = makeId;
            Make_Desc = makeDesc;

        }
    }

    public class Veh_Model
    {
        int _Model_id = 0;

        public int Model_Id
        {
            get { return _Model_id; }
            set { _Model_id = value; }
        }

        string _Model_Desc = null;

        public string Model_Desc
        {
            get { return _Model_Desc; }
            set { _Model_Desc = value; }
        }

        public Veh_Model(int modelId, string modelDesc)
        {
            Model_Id = modelId;
            Model_Desc = modelDesc;

        }


    }

    /// <summary>
    /// Wrecker Rotation Model
    /// </summary>
    public class WreckerRotation
    {
        int _mZone;

        public int ZoneId
        {
            get { return _mZone; }
            set { _mZone = value; }
        }

        int _mUserId;

        public int UserId
        {
            get { return _mUserId; }
            set { _mUserId = value; }
        }

        int _mIsRegular;

        public int IsRegular
        {
            get { return _mIsRegular; }
            set { _mIsRegular = value; }
        }

        DateTime _mEffectiveDate;

        public DateTime EffectiveDate
        {
            get { return _mEffectiveDate; }
            set { _mEffectiveDate = value; }
        }

        int _mWreckerId;

        public int WreckerId
        {
            get { return _mWreckerId; }
            set { _mWreckerId = value; }
        }

        int _mRotNumber;

        public int RotationNumber
        {
            get { return _mRotNumber; }
            set { _mRotNumber = value; }
        }

        bool _mStatus;

        public bool Status
        {
            get { return _mStatus; }
            set { _mStatus = value; }
        }

        int _mRRId;

        public int RRId
        {
            get { return _mRRId; }
            set { _mRRId = value; }
        }

        int _mRotDays;

        public int RotDays
        {
            get { return _mRotDays; }
            set { _mRotDays = value; }
        }
    }

    /// <summary>
    /// Rotation Order Model
    /// </summary>
    public class RotationOrder
    {
        int mWreckerId;

        public int WreckerId
        {
            get { return mWreckerId; }
            set { mWreckerId = value; }
        }

        int mRotNumber;

        public int RotationNumber
        {
            get { return mRotNumber; }
            set { mRotNumber = value; }
        }
    }

    /// <summary>
    /// Wrecker Model
    /// </summary>
    public class GetWreckers
    {
        int _mWreckerId;

        public int WreckerId
        {
            get { return _mWreckerId; }
            set { _mWreckerId = value; }
        }

        string _mWreckerName;

        public string WreckerName
        {
            get { return _mWreckerName; }
            set { _mWreckerName = value; }
        }

        int? _mRotationOrder;

        public int? RotationOrder
        {
            get { return _mRotationOrder; }
            set { _mRotationOrder = value; }
        }

        int? _mId;

        public int? Id
        {
            get { return _mId; }
            set { _mId = value; }
        }

        string _mSlNo;

        public string SlNo
        {
            get { return _mSlNo; }
            set { _mSlNo = value; }
        }

        bool _mStatus;

        public bool Status
        {
            get { return _mStatus; }
            set { _mStatus = value; }
        }

        bool _mEnableStatus;

        public bool EnableStatus
        {
            get { return _mEnableStatus; }
            set { _mEnableStatus = value; }
        }

        int? _mRotDays;

        public int? RotDays
        {
            get { return _mRotDays; }
            set { _mRotDays = value; }
        }
    }

    /// <summary>
    /// Effective Date Model
    /// </summary>
    public class EffectiveDates
    {
        int _mRRId;

        public int RRId
        {
            get { return _mRRId; }
            set { _mRRId = value; }
        }

        DateTime _mEffDate;

        public DateTime EffectiveDate
        {
            get { return _mEffDate; }
            set { _mEffDate = value; }
        }

        int? _mEffId;

        public int? EffId
        {
            get { return _mEffId; }
            set { _mEffId = value; }
        }

    }

}
