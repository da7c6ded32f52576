/*
 * Pairs two strings for one file entry; the constructor stores them unchecked, so null passes
 * through.
 */
using Ixreto;
using System.Security.Policy;
using System.Windows.Forms;

namespace Ixreto.CopyDistFiles
{
    internal class ToCopyFile
    {
        /// <summary>
        /// Public and writable, so callers can change it after construction.
        /// </summary>
        public string sourcefull_;
        public string sourcerel_;
        public ToCopyFile(string ful, string rel)
        {
            sourcefull_ = ful;
            sourcerel_ = rel;
        }
    }
}
