namespace DLMSWebAPI
{
    /// <summary>
    /// A charge type as Select_Charge_Details returns it; the fee comes as text.
    /// </summary>
    public partial class ChargeTypes
    {
        public int Charge_Type_Id { get; set; }
        public string Description { get; set; }
        public string Tow_Fee { get; set; }
    }
}
