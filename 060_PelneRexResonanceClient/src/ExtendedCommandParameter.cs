namespace PelneRex.Resonance.Client
{
    /// <summary>
    ///     Wraps a command parameter allowing more information to be supplied with the
    ///     command parameter.
    /// </summary>
    public class ExtendedCommandParameter
    {
        /// <summary>
        ///     Construct an ExtendedCommandParameter with the specified parameter.
        /// </summary>
        public ExtendedCommandParameter(object parameter)
        {
            // Tag is left null by this constructor, so handlers must treat a null Tag as "no extra
            // information" rather than as an error.
            Parameter = parameter;
        }

        /// <summary>
        ///     Construct an ExtendedCommandParameter with the specified parameter and tag.
        /// </summary>
        public ExtendedCommandParameter(object parameter, object tag)
        {
            // Neither value is checked, so Parameter and Tag may both be null; both stay settable
            // after construction.
            Parameter = parameter;
            Tag = tag;
        }

        /// <summary>
        ///     The passed command parameter.
        /// </summary>
        public object Parameter { get; set; }

        /// <summary>
        ///     Information to associate with the command parameter.
        /// </summary>
        public object Tag { get; set; }
    }
}
