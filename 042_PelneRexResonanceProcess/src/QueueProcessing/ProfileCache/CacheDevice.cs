namespace PelneRex.Resonance.Process.QueueProcessing.ProfileCache
{
    /// <summary>
    /// A record of a device ID in the profile cache queue.
    /// </summary>
    internal record CacheDevice
    {
        /// <summary>
        /// Being a record, equality compares these fields, and the lists compare by reference, so
        /// two devices holding equal items in separate lists are not equal.
        /// </summary>
        private string? _deviceID;
        private string? _ipAddress;
        private string? _userAgentString;
        /// <summary>
        /// Both register times stay DateTime.MinValue until assigned, so an unset time reads as
        /// year 1 rather than as missing.
        /// </summary>
        private DateTime _firstRegister;
        private DateTime _lastRegister;
        /// <summary>
        /// Each list keeps items in the order they are added and allows duplicates.
        /// </summary>
        private List<CachePageVisit> _publishedPages;
        private List<ProfileDecisionResult> _decisionResults;
        private List<ProfileParameter> _parameters;
        private List<ProfileKey> _identityKeys;
        private List<ProfileOffer> _offers;
        private List<ProfileScore> _scores;
        private List<ProfileGoal> _goals;

        /// <summary>
        /// The ID of this device.
        /// </summary>
        public string? DeviceID { get => _deviceID; set => _deviceID = value; }

        /// <summary>
        /// The last IP address that this device was registered from.
        /// </summary>
        public string? IPAddress { get => _ipAddress; set => _ipAddress = value; }

        /// <summary>
        /// The last user agent that this device was registered from.
        /// </summary>
        public string? UserAgentString { get => _userAgentString; set => _userAgentString = value; }

        /// <summary>
        /// The first time that this device was registered.
        /// </summary>
        public DateTime FirstRegister { get => _firstRegister; set => _firstRegister = value; }

        /// <summary>
        /// The most recent time that this devie was registered.
        /// </summary>
        public DateTime LastRegister { get => _lastRegister; set => _lastRegister = value; }

        /// <summary>
        /// Pages that this device has visited.
        /// </summary>
        public List<CachePageVisit> PublishedPages { get => _publishedPages; set => _publishedPages = value; }

        /// <summary>
        /// The decVar results that this device has generated.
        /// </summary>
        public List<ProfileDecisionResult> DecisionResults { get => _decisionResults; set => _decisionResults = value; }

        /// <summary>
        /// The parameters that this device has during its lifetime.
        /// </summary>
        public List<ProfileParameter> Parameters { get => _parameters; set => _parameters = value; }

        /// <summary>
        /// The identity keys that this device has during its lifetime.
        /// </summary>
        public List<ProfileKey> IdentityKeys { get => _identityKeys; set => _identityKeys = value; }

        /// <summary>
        /// The offers that this device has during its lifetime.
        /// </summary>
        public List<ProfileOffer> Offers { get => _offers; set => _offers = value; }

        /// <summary>
        /// The scores that this device has during its lifetime.
        /// </summary>
        public List<ProfileScore> Scores { get => _scores; set => _scores = value; }

        /// <summary>
        /// The goals that this device have during its lifetime.
        /// </summary>
        public List<ProfileGoal> Goals { get => _goals; set => _goals = value; }

        /// <summary>
        /// Every list starts empty, so a new device can be appended to without null checks.
        /// System.Text.Json calls this constructor before setting properties, so a list absent from
        /// the JSON stays empty. A list passed to a setter is stored as given and stays shared with
        /// the caller.
        /// </summary>
        public CacheDevice()
        {
            _publishedPages = new List<CachePageVisit>();
            _decisionResults = new List<ProfileDecisionResult>();
            _parameters = new List<ProfileParameter>();
            _identityKeys = new List<ProfileKey>();
            _offers = new List<ProfileOffer>();
            _scores = new List<ProfileScore>();
            _goals = new List<ProfileGoal>();
        }
    }
}
