namespace Prirero.ToolManager
{
    /// <summary>
    /// Holds a placeholder name and the description shown for it; expanding it is the job of
    /// Tools.MacroExpander, not this class.
    /// </summary>
    public class Macro
    {
        // Constructor
        public Macro(string name, string description)
        {
            _name = name;
            _description = description;
        }

        // Property to get and set the Macro Name
        public string Name { get { return _name; } set { _name = value; } }
        // Property to get and set the Macro Command
        public string Description { get { return _description; } set { _description = value; } }

        // member variables
        protected string _name;
        protected string _description;
    }
}
