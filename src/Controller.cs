/*
 * Holds the values parsed for one RAID controller from the tool's text output, which the main
 * routine fills through its setters and then rates against thresholds. The constructor starts
 * every string field at the sentinel "notSet" and the numbers at 0, so fields that never appear in
 * the output stay recognizable. The rating code tests Battery for "notSet" and treats any
 * TemperatureLevel other than "Normal" as critical, including an unset one.
 */
namespace check_arcconf
{
    internal class Controller
    {
        public Controller()
        {
            _model = "notSet";
            _status = "notSet";
            _slot = 0;
            _battery = "notSet";
            _runtime = "notSet";
            _temperature = 0;
            _temperatureLevel = "notSet";
        }

        private string _model;


        private string _status;


        private int _slot;


        private string _battery;


        private string _runtime;


        private int _temperature;


        private string _temperatureLevel;


        public string Model
        {
            get
            {
                return _model;
            }

            set
            {
                _model = value;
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

        public int Slot
        {
            get
            {
                return _slot;
            }

            set
            {
                _slot = value;
            }
        }

        public string Battery
        {
            get
            {
                return _battery;
            }

            set
            {
                _battery = value;
            }
        }

        public string Runtime
        {
            get
            {
                return _runtime;
            }

            // Compacts the remaining-time text by removing spaces first and then shortening the
            // unit words, so "1 hours 30 minutes" becomes "1hours30minutes" and then "1h30min". A
            // null value throws here.
            set
            {
                value = value.Replace(" ", "");
                value = value.Replace("hours", "h");
                value = value.Replace("minutes", "min");
                _runtime = value;
            }
        }

        public int Temperature
        {
            get
            {
                return _temperature;
            }

            set
            {
                _temperature = value;
            }
        }

        public string TemperatureLevel
        {
            get
            {
                return _temperatureLevel;
            }

            set
            {
                _temperatureLevel = value;
            }
        }
    }
}
