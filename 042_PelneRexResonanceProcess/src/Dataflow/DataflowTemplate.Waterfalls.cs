/*
 * Four boolean settings for waterfalls and control groups, each serialized under its own key. Each
 * raises a change notice only when its value actually changes. All start false. None of them is
 * among the names that trigger ValidationStateChanged, so changing one does not refresh validation
 * state.
 */
namespace PelneRex.Resonance.Process.Dataflow
{
    public partial class DataflowTemplate
    {
        private bool _overrideDefinitionWaterfallSettings;
        private bool _disableControlGroups;
        private bool _areWaterfallsRequiredTest;
        private bool _areWaterfallsRequiredProd;


        [PelneRex.Shared.Serialization.SerializorProperty("oDWfS")]
        public bool OverrideDefinitionWaterfallSettings
        {
            get
            {
                return _overrideDefinitionWaterfallSettings;
            }
            set
            {
                if (_overrideDefinitionWaterfallSettings == value)
                {
                    return;
                }
                _overrideDefinitionWaterfallSettings = value;
                this.RaisePropertyChanged("OverrideDefinitionWaterfallSettings");
            }
        }

        [PelneRex.Shared.Serialization.SerializorProperty("dCG")]
        public bool DisableControlGroups
        {
            get
            {
                return _disableControlGroups;
            }
            set
            {
                if (_disableControlGroups == value)
                {
                    return;
                }
                _disableControlGroups = value;
                this.RaisePropertyChanged("DisableControlGroups");
            }
        }

        /// <summary>
        /// The Test and Prod flags are independent; setting one never touches the other.
        /// </summary>
        [PelneRex.Shared.Serialization.SerializorProperty("aSWRT")]
        public bool AreWaterfallsRequired_Test
        {
            get
            {
                return _areWaterfallsRequiredTest;
            }
            set
            {
                if (_areWaterfallsRequiredTest == value)
                {
                    return;
                }
                _areWaterfallsRequiredTest = value;
                this.RaisePropertyChanged("AreWaterfallsRequired_Test");
            }
        }

        [PelneRex.Shared.Serialization.SerializorProperty("aSWR")]
        public bool AreWaterfallsRequired_Prod
        {
            get
            {
                return _areWaterfallsRequiredProd;
            }
            set
            {
                if (_areWaterfallsRequiredProd == value)
                {
                    return;
                }
                _areWaterfallsRequiredProd = value;
                this.RaisePropertyChanged("AreWaterfallsRequired_Prod");
            }
        }
    }
}
