/*
 * Pairs an integer color id with its description text; both are plain get/set properties over
 * private fields, defaulting to 0 and null.
 */
namespace DLMSWebAPI
{
    public class Color
    {
        private int _Color_Id;
        private string _Description;

        public int Color_Id
        {
            get { return this._Color_Id; }
            set { this._Color_Id = value; }
        }

        public string Description
        {
            get { return this._Description; }
            set { this._Description = value; }
        }
    }
}
