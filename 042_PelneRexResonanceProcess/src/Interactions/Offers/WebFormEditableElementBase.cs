using PelneRex.Resonance.Decisions;
using PelneRex.Shared.Order;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.Validation;
using System.Collections.Generic;
using System.Linq;

namespace PelneRex.Resonance.Process.Interactions.Offers
{
    /// <summary>
    /// The base class that represents an editable element
    /// </summary>
    public abstract class WebFormEditableElementBase : WebFormElementBase, IWebFormEditableElement
    {
        private bool _isRequired;
        
        private string _hintText;
        
        /// <summary>
        /// The object containing database lookup details for a decision
        /// </summary>
        private DatabaseDecisionCachedAttributes _mapsToDatabaseLookup;

        /// <summary>
        /// The base constructor for a web form editable element
        /// </summary>
        protected WebFormEditableElementBase()
        {
            IsRequired = false;
            // Assigned to the field, not the property, so construction raises no change
            // notifications; subclasses may override this through the property.
            _isInputAlwaysBelowLabel = true;
        }

        /// <summary>
        /// Gets or sets the name of the element
        /// </summary>
        public override string Name
        {
            get
            {
                return base.Name;
            }
            set
            {
                // Name feeds the label length check, so the derived layout properties are
                // announced as changed as well.
                base.Name = value;
                ValidationStateChanged();
                RaisePropertyChanged(this, "IsInputBelowLabel", false);
                RaisePropertyChanged(this, "IsInputAlwaysBelowLabelEnabled", false);
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether a decision defaults to being required for submisison
        /// </summary>
        [SerializorProperty("iR")]
        public bool IsRequired
        {
            get
            {
                return _isRequired;
            }
            set
            {
                if (_isRequired == value)
                {
                    return;
                }
                _isRequired = value;
                RaisePropertyChanged("IsRequired");

                // IsRequired adds " *" to the measured label, which can push it over the
                // 20-character limit and change the layout.
                RaisePropertyChanged(this, "IsInputBelowLabel", false);
                RaisePropertyChanged(this, "IsInputAlwaysBelowLabelEnabled", false);
            }
        }

        /// <summary>
        /// Gets or sets a short piece of text to provide help to the user to populate the decision
        /// </summary>
        [SerializorProperty("hT")]
        public string HintText
        {
            get
            {
                return _hintText;
            }
            set
            {
                if (_hintText == value)
                {
                    return;
                }
                _hintText = value;
                RaisePropertyChanged("HintText");
            }
        }

        /// <summary>
        /// Gets or sets the object containing database lookup details for a decision
        /// </summary>
        [SerializorProperty("mtDL", IsUpdatableFromSession = true)]
        public DatabaseDecisionCachedAttributes MapsToDatabaseLookup
        {
            get
            {
                return _mapsToDatabaseLookup;
            }
            set
            {
                if (_mapsToDatabaseLookup == value)
                {
                    return;
                }
                _mapsToDatabaseLookup = value;
                RaisePropertyChanged("MapsToDatabaseLookup");
            }
        }

        /// <summary>
        /// Always returns true
        /// </summary>
        public virtual bool IsDatabaseLookupMappingPermitted { get { return true; } }

        /// <summary>
        /// Always returns true
        /// </summary>
        public virtual bool IsRequiredSupported { get { return true; } }

        /// <summary>
        /// The value that is true if the element does not require a name and label
        /// </summary>
        public virtual bool IsSelfLabeling { get { return false; } }

        /// <summary>
        /// The boolean value that is true if any extra webform control setting is overriding 
        /// label and input position settings.
        /// </summary> 
        public virtual bool IsControlOverriddingInputBelowLabel {
            get
            {
                // Name may be null; a null name is treated as short, and only non-blank names
                // receive the asterisk.
                var name = Name;
                if (!string.IsNullOrWhiteSpace(name) && IsRequiredSupported && IsRequired)
                {
                    name = $"{Name} *";
                }
                // The threshold counts the asterisk: a 19-character required name becomes 21
                // characters and forces the input below the label.
                return name != null && name.Length> 20 ? true : false;
            }
        }

        /// <summary>
        /// gets a value indicating whether the Input is rendered under label
        /// </summary>
        public bool IsInputBelowLabel
        {
            get
            {
                // A long label wins over the user's setting, which is why the setting is disabled
                // in that case.
                if (IsControlOverriddingInputBelowLabel)
                {
                    return true;
                }

                // The stored preference applies only while the option is enabled, so a stale true
                // on a self-labeling element has no effect.
                if (IsInputAlwaysBelowLabelEnabled && IsInputAlwaysBelowLabel)
                {
                    return true;
                }

                return false;
            }
        }

        private bool _isInputAlwaysBelowLabel;

        /// <summary>
        /// gets or sets a value indicating whether the Input should always be rendered under label
        /// </summary>
        [SerializorProperty("iABL")]
        public bool IsInputAlwaysBelowLabel
        {
            get
            {
                return _isInputAlwaysBelowLabel;
            }
            set
            {
                if (_isInputAlwaysBelowLabel == value)
                {
                    return;
                }
                _isInputAlwaysBelowLabel = value;
                RaisePropertyChanged("IsInputAlwaysBelowLabel");
                RaisePropertyChanged(this, "IsInputBelowLabel", false);
            }
        }

        /// <summary>
        /// gets a value indicating should the option "IsInputAlwaysBelowLabel" should be enabled or not
        /// </summary>
        public bool IsInputAlwaysBelowLabelEnabled
        {
            get
            {
                // Self-labeling elements have no separate label to sit under, so the option is not
                // offered.
                if (IsSelfLabeling)
                {
                    return false;
                }

                if (IsControlOverriddingInputBelowLabel)
                {
                    return false;
                }

                return true;
            }
        }

        /// <summary>
        /// Gets a list of information to show the user in relation to this element
        /// </summary>
        public override List<string> ValidationIssues
        {
            get
            {
                List<string> retVal = base.ValidationIssues;

                // The limits are reported as issues and not enforced, so an over-long label can
                // still be stored.
                if (!string.IsNullOrWhiteSpace(_Name) && _Name.Length > 500)
                {
                    retVal.Add(ValidationIssue.ElementTheLabelShouldBeNoMoreThan500CharactersInLength(this.Order));
                }
                if (!string.IsNullOrWhiteSpace(_hintText) && _hintText.Length > 100)
                {
                    retVal.Add(ValidationIssue.ElementTheHintTextShouldBeNoMoreThan100CharactersInLength(this.Order));
                }
                return retVal;
            }
        }

        /// <summary>
        /// gets the Name if the Hint text is not present
        /// gets the Hint text if the name and hint text is present
        /// </summary>
        protected string TitleText {
            get
            {
                // Whitespace-only hint text counts as absent, so the tooltip falls back to the
                // name.
                if (string.IsNullOrWhiteSpace(_hintText))
                {
                    return Name;
                }
                else
                {
                    return _hintText;
                }
            }
        }

        ///<summary>
        /// Whether or not the submitted value should be considered valid
        /// </summary>
        /// <param name="submittedValue">value that was passed.</param>
        /// <param name="modifiedValue">if certain criteria are met this value may be modified</param>
        /// <returns>true if valid submission otherwise false</returns>
        public virtual bool IsValidSubmission(string submittedValue, out string modifiedValue)
        {
            modifiedValue = submittedValue;
            // An empty string counts as missing only when the element is required; optional empty
            // input passes and is returned unchanged.
            if (string.IsNullOrEmpty(submittedValue) && IsRequired)
            {
                return false;
            }
            return true;
        }
    }
}
