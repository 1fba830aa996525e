/*
 * Holds what was parsed for one physical device: its header line as Name, plus state, serial
 * number, channel or slot location, vendor, model and SMART flag. The main routine creates one per
 * device header and fills the most recent one as later lines arrive. Only devices flagged as hard
 * drives are later rated and reported.
 */
namespace check_arcconf
{
    internal class PhyDisk
    {
        public PhyDisk()
        {
            _name = "notSet";
            _status = "notSet";
            // Stays false unless a "Device is a Hard drive" line follows the device header, so
            // other device types are skipped entirely by the rating loop.
            _isHardDrive = false;
            _serialNumber = "notSet";
            _channel = "notSet";
            _vendor = "notSet";
            _model = "notSet";
            // Left as "notSet" when no SMART line is parsed; the rating accepts only "No", so an
            // unset value raises a warning.
            _SMART = "notSet";
        }

        private string _name;

        private string _status;

        private bool _isHardDrive;


        private string _serialNumber;

        private string _channel;


        private string _vendor;


        private string _model;


        private string _SMART;

        public string SerialNumber
        {
            get
            {
                return _serialNumber;
            }

            set
            {
                _serialNumber = value;
            }
        }

        public string Channel
        {
            get
            {
                return _channel;
            }

            set
            {
                _channel = value;
            }
        }

        public bool isHardDrive
        {
            get
            {
                return _isHardDrive;
            }

            set
            {
                _isHardDrive = value;
            }
        }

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

        public string Vendor
        {
            get
            {
                return _vendor;
            }

            set
            {
                _vendor = value;
            }
        }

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

        public string SMART
        {
            get
            {
                return _SMART;
            }

            set
            {
                _SMART = value;
            }
        }
    }
}
