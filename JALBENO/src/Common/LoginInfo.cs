namespace JALBENO.Common
{
    /// <summary>
    /// Encapsulation data type for holding login information.
    /// </summary>
    public sealed class LoginInfo
    {
        /// <summary>
        /// Fields start empty, but the constructor can set them to null.
        /// </summary>
        private string fUsername = string.Empty;

        /// <summary>
        /// Gets or sets the username.
        /// </summary>
        /// <value>The username.</value>
        public string Username
        {
            get { return (this.fUsername); }
            set { this.fUsername = (value); }
        }

        private string fPassword = string.Empty;

        /// <summary>
        /// Gets or sets the password.
        /// </summary>
        /// <value>The password.</value>
        public string Password
        {
            get { return (this.fPassword); }
            set { this.fPassword = (value); }
        }

        private string fOptional = string.Empty;

        /// <summary>
        /// Gets or sets the optional data.
        /// </summary>
        /// <value>The optional data.</value>
        public string Optional
        {
            get { return (this.fOptional); }
            set { this.fOptional = (value); }
        }

        /// <summary>
        /// Contructs new login information with the specified username, password and other optional data.
        /// </summary>
        /// <param name="username">The username.</param>
        /// <param name="password">The password.</param>
        /// <param name="optional">Other optional data for connection.</param>
        public LoginInfo(string username, string password, string optional)
        {
            fUsername = username;
            fPassword = password;
            fOptional = optional;
        }
    }
}
