/*
 * Holds the name, RAID level and status of one logical drive parsed from the tool's output. Fields
 * start as "notSet"; an unset Status matches none of "Optimal", "OK" or "Degraded", so such a
 * drive is rated critical.
 */
namespace check_arcconf
{
    internal class LogDrive
    {
        public LogDrive()
        {
            _name = "notSet";
            _RAID_Level = "notSet";
            _status = "notSet";
        }

        private string _name;


        private string _RAID_Level;


        private string _status;

        public string Name
        {
            get
            {
                return _name;
            }

            set
            {
                _name = value;
            }
        }

        public string RAID_Level
        {
            get
            {
                return _RAID_Level;
            }

            set
            {
                _RAID_Level = value;
            }
        }

        public string Status
        {
            get
            {
                return _status;
            }

            set
            {
                _status = value;
            }
        }
    }
}
