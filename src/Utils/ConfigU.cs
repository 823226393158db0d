namespace Pelmeto.Utils
{
    // Connection settings: the database server (msServer may end with ",port" or ":port") and the Sfera login.
    public class ConfigU
    {
        public string msServer = "", msDatabase = "", msUser = "", msPassword = "", sfOperator = "", sfPassword = "";

        public ConfigU Clone() { return (ConfigU)MemberwiseClone(); }
    }
}
