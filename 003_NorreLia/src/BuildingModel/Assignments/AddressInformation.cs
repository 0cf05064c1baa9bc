/*
 * Holds the parts of one address as seven string properties, each passing straight through to its
 * own private field with no checks, trimming or formatting; the empty constructor leaves every
 * part null until a caller assigns it.
 */
namespace BuildingModel.Assignments
{
    public class AddressInformation
    {
        private string _city;

        private string _provience;

        private string _zone;

        private string _mainStreet;

        private string _avenue;

        private string _block;

        private string _pelakNo;

        public string City { get => _city; set => _city = value; }
        public string Provience { get => _provience; set => _provience = value; }
        public string Zone { get => _zone; set => _zone = value; }
        public string MainStreet { get => _mainStreet; set => _mainStreet = value; }
        public string Avenue { get => _avenue; set => _avenue = value; }
        public string Block { get => _block; set => _block = value; }
        public string PelakNo { get => _pelakNo; set => _pelakNo = value; }

        public AddressInformation() { }
    }
}
