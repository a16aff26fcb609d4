namespace DLMSWebAPI
{
    /// <summary>
    /// The vehicle part of a VehicleList; no code reads its members yet.
    /// </summary>
    public partial class GetVehicleDetail_Result
    {
    }
}
