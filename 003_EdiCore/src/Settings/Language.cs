/*
 * Holds a name and value pair set through the constructor or the properties.
 */
namespace EdiCore.Settings
{
    public class Language
    {
        private string _name;

        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        private string _value;

        public string Value
        {
            get { return _value; }
            set { _value = value; }
        }        

        public Language(string name, string value)
        {
            _name = name;
            _value = value;            
        }

        public override string ToString()
        {
            // Falls back to the default object text, the full type name, only for null; an empty
            // name is returned as is.
            if (_name == null)
                return base.ToString();

            return _name;
        }
    }
}
