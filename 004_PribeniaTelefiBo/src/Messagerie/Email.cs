/*
 * Holds an email body and its attachments as a data contract. The attachment list reaches the
 * serializer through a wrapper that passes EmailAttachments through ConvertToList. A static helper
 * checks an address against a pattern.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Text.RegularExpressions;

namespace Pribenia.Telefi.Bo.Messagerie
{
    [DataContract]
    public class Email : EmailBase
    {
        private const string REGEX_EMAIL = @"^[-a-zA-Z0-9!#&'*+=?^_{}~]+(\.[-a-zA-Z0-9!#&'*+=?^_{}~]+)*@([a-zA-Z0-9]([-a-zA-Z0-9]*[a-zA-Z0-9])?\.)+[a-zA-Z0-9]{2,63}$";

        public Email()
        {
            this.EmailAttachments = new List<EmailAttachment>();
        }

        [DataMember(Name = "EmailAttachments")]
        public virtual List<EmailAttachment> _NotUse_EmailAttachments { get { return this.EmailAttachments.ConvertToList(); } set { this.EmailAttachments = value; } } 

        [DataMember]
        public virtual string Corps { get; set; }

        public virtual IList<EmailAttachment> EmailAttachments { get; set; }

        /// <summary>
        /// Returns false when the address fails the pattern, for example when no dot-separated
        /// domain follows the '@'. A null email makes Regex.IsMatch throw ArgumentNullException.
        /// </summary>
        public static bool EstValideAdresseMail(string email)
        {
            if (!Regex.IsMatch(email, REGEX_EMAIL, RegexOptions.Compiled | RegexOptions.IgnoreCase | RegexOptions.Singleline | RegexOptions.ExplicitCapture))
            {
                return false;
            }
            return true;
        }
    }
}
