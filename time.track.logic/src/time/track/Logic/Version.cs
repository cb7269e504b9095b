/*
 * Turns a licence name string into an edition type, a display name and usage limits, all fixed at
 * construction and exposed through read-only properties. The constructor passes everything to
 * LoadVersion. LoadVersion treats -1 for the device or user limit as "use this edition's default"
 * and keeps any other value as given. Unknown names and any exception both fall back to a Demo
 * edition.
 */
using System;
using time.track.utils.Shared;

namespace time.track.logic
{
    public class Version
    {
        public enum VersionType { EXPRESS = 1, PROFESSIONAL = 2, ENTERPRISE = 3, CORPORATE = 4, BLOCK = 25, PARTNER = 31, DEMO = 33, LITE = 34, VersionSubscription_Malformed = 35, VersionSubscription_Cancel_Subscription_And_Decentralize = 36 };

        private string _version;
        private VersionType _versionType;
        private int _quantDevicesLimit;
        private int _quantUsersLimit;
        /// <summary>
        /// The initializer runs before the constructor body, so every edition keeps 10000 movements
        /// unless LoadVersion lowers it, which only TIME_DEMO does.
        /// </summary>
        private int _quantMovsLimit = 10000;


        public VersionType AppVersionType
        {
            get { return _versionType; }
        }
        public string AppVersionName
        {
            get { return _version; }
        }

        public int QuantUsersLimit
        {
            get { return _quantUsersLimit; }
        }

        public int QuantDevicesLimit
        {
            get
            {
                return _quantDevicesLimit;
            }
        }

        public int QuantMovsLimit
        {
            get { return _quantMovsLimit; }
        }

        /// <summary>
        /// Instantiates a version using a string version name and a quantity of device limit.
        /// </summary>
        /// <param name="versionName">String containing a license version</param>
        /// <param name="devicesLimit">Number of devices to setup</param>
        /// <param name="appName">Application name</param>
        public Version(string versionName, int devicesLimit, int usersLimit,  string appName)
        {
            // Limits of -1 mean "use the edition default"; any other number, including 0, is kept
            // as given.
            LoadVersion(versionName, devicesLimit, usersLimit, appName);
        }

        /// <summary>
        /// Load the desirable LicenceType based on the version name
        /// </summary>
        /// <param name="versionName">Version name</param>
        /// <param name="devicesLimit">Number of devices available</param>
        /// <param name="appName">Application Name</param>
        private void LoadVersion(string versionName, int devicesLimit, int usersLimit, string appName)
        {
            try
            {
                _quantDevicesLimit = devicesLimit;
                _quantUsersLimit = usersLimit;
                // DEMO is preset so the type is already set before the switch picks an edition.
                _versionType = VersionType.DEMO;
                Log.Debug("versionName: " + versionName);
                // Matching is exact and case-sensitive. A null versionName matches no case and
                // lands in default.
                switch (versionName)
                {
                    case "TIME_EXPRESS":
                        {
                            _version = appName + " Express";
                            _versionType = VersionType.EXPRESS;
                            // For example, ("TIME_EXPRESS", -1, 40, "Time") gives "Time Express"
                            // with 1 device and 40 users, because only the -1 is replaced.
                            if (_quantDevicesLimit == -1)
                            {
                                _quantDevicesLimit = 1;
                            }
                            if (_quantUsersLimit == -1)
                            {
                                _quantUsersLimit = 15;
                            }
                            break;
                        }
                    case "TIME_DEMO":
                        {
                            _version = appName + " Demo";
                            _versionType = VersionType.DEMO;
                            if (_quantDevicesLimit == -1)
                            {
                                _quantDevicesLimit = 0;
                            }
                            if (_quantUsersLimit == -1)
                            {
                                _quantUsersLimit = 5;
                            }
                            // TIME_DEMO is the only case that cuts the movements limit, to 10. Its
                            // default device limit is 0 rather than 1.
                            this._quantMovsLimit = 10;
                            break;
                        }
                    case "TIME_LITE":
                        {
                            _version = appName + " Lite";
                            _versionType = VersionType.LITE;
                            if (_quantDevicesLimit == -1)
                            {
                                _quantDevicesLimit = 2;
                            }
                            if (_quantUsersLimit == -1)
                            {
                                _quantUsersLimit = 20;
                            }
                            break;
                        }
                    case "TIME_PROFESSIONAL":
                        {
                            _version = appName + " Professional";
                            _versionType = VersionType.PROFESSIONAL;
                            if (_quantDevicesLimit == -1)
                            {
                                _quantDevicesLimit = 5;
                            }
                            if (_quantUsersLimit == -1)
                            {
                                _quantUsersLimit = 150;
                            }
                            break;
                        }
                    case "TIME_ENTERPRISE":
                        {
                            _version = appName +  " Enterprise";
                            _versionType = VersionType.ENTERPRISE;
                            if (_quantDevicesLimit == -1)
                            {
                                _quantDevicesLimit = 20;
                            }

                            if (_quantUsersLimit == -1)
                            {
                                _quantUsersLimit = 500;
                            }
                            break;
                        }
                    case "TIME_CORPORATE":
                        {
                            _version = appName + " Corporate";
                            _versionType = VersionType.CORPORATE;
                            if (_quantDevicesLimit == -1)
                            {
                                // int.MaxValue stands in for no practical limit, so comparisons
                                // against these limits never trip.
                                _quantDevicesLimit = int.MaxValue;
                            }
                            if (_quantUsersLimit == -1)
                            {
                                _quantUsersLimit = int.MaxValue;
                            }
                            break;
                        }
                    case "TIME_BLOCK":
                        {
                            _version = appName + " BLOCK";
                            _versionType = VersionType.BLOCK;
                            // BLOCK ignores the supplied limits and always forces zero devices and
                            // users.
                            _quantDevicesLimit = 0;
                            _quantUsersLimit = 0;
                            break;
                        }
                    case "TIME_PARTNER":
                        {
                            _version = appName + " Partner";
                            _versionType = VersionType.PARTNER;
                            if (_quantDevicesLimit == -1)
                            {
                                _quantDevicesLimit = int.MaxValue;
                            }
                            if (_quantUsersLimit == -1)
                            {
                                _quantUsersLimit = int.MaxValue;
                            }
                            break;
                        }
                    // Unrecognised names report DEMO and the " Demo" suffix but get the
                    // Express-style defaults of 1 device and 15 users. The movements limit stays
                    // at 10000, unlike TIME_DEMO.
                    default:
                        {
                            _version = appName + " Demo";
                            _versionType = VersionType.DEMO;
                            if (_quantDevicesLimit == -1)
                            {
                                _quantDevicesLimit = 1;
                            }
                            if (_quantUsersLimit == -1)
                            {
                                _quantUsersLimit = 15;
                            }
                            break;
                        }
                }
            }
            catch (Exception e)
            {
                // On any exception the supplied limits are discarded, even ones that were not -1,
                // and fixed Demo values of 1 device and 15 users are used.
                _version = appName + " Demo";
                _versionType = VersionType.DEMO;
                _quantDevicesLimit = 1;
                _quantUsersLimit = 15;
                Log.Error("Error Geting version!", e);
            }
        }
    }
}
