namespace Prirero.ToolManager
{
    using System;
    using System.Diagnostics;
    using System.Windows.Forms;
    using System.Collections.Generic;

    public class Tool
    {
        internal Tool() { }
        // Constructor with Title specified
        internal Tool(string title, Tools tools)
        {
            _title = title;
            _tools = tools;
            // The expander comes from the owning collection, so tools is required here and a null
            // would throw.
            _cmdExpander = _tools.MacroDelegate;
            _imageIndex = -1;
        }

        // Constructor with all paramters specified
        internal Tool(string title,
              string command,
              string args,
              string initialDir,
              bool prompt,
              int imageIndex,
              bool toolbar,
              Tools.MacroExpander fnMacroExpander, // Tool can't expand macros, Need to let owner do it.
              Tools tools)
        {
            _title = title;
            _command = command;
            _args = args;
            _initialDir = initialDir;
            _prompt = prompt;
            _imageIndex = imageIndex;
            _toolbar = toolbar;
            _cmdExpander = fnMacroExpander;
            _tools = tools;
        }

        // Copy constructor
        internal Tool(Tool tool)
        {
            _title = tool._title;
            _command = tool._command;
            _args = tool._args;
            _initialDir = tool._initialDir;
            _prompt = tool._prompt;
            // The expander and owner are shared with the source, while the strings are the same
            // references, which strings never change.
            _cmdExpander = tool._cmdExpander;
            _tools = tool._tools;
            _bLocked = tool._bLocked;
            _imageIndex = tool._imageIndex;
            _toolbar = tool._toolbar;
        }

        // Override ToString
        public override string ToString()
        {
            return Title;
        }

        // Execute the tool
        public void Execute()
        {
            // Keep our local copies in case we
            // need to modify before expanding
            // our macros.
            string args = _args;
            // Locals are used so the prompt and macro expansion never overwrite the saved
            // settings.
            string initialDir = _initialDir;
            string command = _command;

            // Prompt for new arguments if required
            if (_prompt == true)
            {
                ToolPromptDlg dlgPrompt = new ToolPromptDlg(this);

                // Any result other than OK stops the tool without starting a process.
                if (dlgPrompt.ShowDialog() == DialogResult.OK)
                {
                    // The entered arguments are expanded in the next step just like stored ones.
                    args = dlgPrompt.Arguments;
                    dlgPrompt.Dispose();
                }
                else
                {
                    // Cancel was pressed so stop executing
                    dlgPrompt.Dispose();
                    return;
                }
            }

            // Check if we have a macro expander and, if so
            // lets expand all our macros
            if (_cmdExpander != null)
            {
                // All three values are expanded, so macros may appear in the command and start
                // folder as well as the arguments.
                args = _cmdExpander(args);
                initialDir = _cmdExpander(initialDir);
                command = _cmdExpander(command);
            }

            // Now execute the command
            try
            {
                Process myProc = new Process();
                myProc.StartInfo = new ProcessStartInfo(command, args);
                // With this set, a failed start shows the Windows error dialog for the missing
                // file.
                myProc.StartInfo.ErrorDialog = true;

                // An empty folder leaves the choice of working folder to Process.
                myProc.StartInfo.WorkingDirectory = initialDir;

                // Any exception from starting is dropped, so the caller never learns whether the
                // tool ran.
                myProc.Start();
                myProc.Dispose();
            }
            catch (Exception)
            {
                // Shouldn't happen, but not sure how to handle as of yet
            }
        }
        // Flag to lock or unlock the tool
        internal void LockTool(bool bLocked)
        {
            _bLocked = bLocked;
        }

        // Property to get and set the Tool Title
        public string Title { get { return _title; } set { _title = value; } }
        // Property to get and set the Tool Command
        public string Command { get { return _command; } set { _command = value; } }
        // Property to get and set the Tool Arguments
        public string Args { get { return _args; } set { _args = value; } }
        // Property to get and set the Tool Initial Directory
        public string InitialDir { get { return _initialDir; } set { _initialDir = value; } }
        // Property to get and set the Tool Prompting state
        public bool Prompt { get { return _prompt; } set { _prompt = value; } }
        // Property to get and set the Tool Image Index
        public int ImageIndex { get { return _imageIndex; } set { _imageIndex = value; } }
        // Property to get and set if the Tool is shown on the toolbar or not
        public bool ShowOnToolbar { get { return _toolbar; } set { _toolbar = value; } }
        // Property to get the locked flag
        public bool Locked { get { return _bLocked; } }

        // Appends a string to a string builder with a '+' if the string builder
        // has a length of greater than 0
        protected void AppendString(ref System.Text.StringBuilder sb, string strAppend)
        {
            // Joins parts as "a+b+c" with no leading or trailing plus.
            if (sb.Length > 0)
                sb.Append("+");

            sb.Append(strAppend);
        }

        // Property to get CommandMacros
        internal List<Macro> CommandMacros { get { return _tools.CommandMacros; } }

        // member variables
        protected string _title;
        protected string _args;
        protected string _initialDir;
        protected string _command;
        protected int _imageIndex;
        protected Tools _tools;
        protected bool _prompt;
        protected bool _bLocked;
        protected bool _toolbar;

        /// <summary>
        /// A null value skips expansion in Execute and runs the text as written.
        /// </summary>
        internal Tools.MacroExpander _cmdExpander;
    }
}
