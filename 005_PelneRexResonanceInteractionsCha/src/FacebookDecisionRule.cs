/*
 * Defines the Facebook decision rule subtype, which offers six attributes describing the Facebook
 * user for building decisions. Each attribute has a fixed name, a localized description, a
 * hard-coded GUID and a value type. CreateClone returns a new instance of this subtype.
 */
namespace PelneRex.Resonance.Interactions.Channels.Facebook
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using PelneRex.Resonance.Decisions;
    using PelneRex.Shared.SessionStorage;

    public class FacebookDecisionRule : DecisionRuleBase
    {
        public override String SubTypeName
        {
            get
            {
                return "Facebook";
            }
        }

        /// <summary>
        /// Builds a new list on every call from literal values, so the attribute set and its IDs
        /// are identical each time. Changing one of the GUID literals would give that attribute a
        /// different identity.
        /// </summary>
        protected override List<DecisionAttributeFactoryItem> GetChannelAvailableAttributes(ISessionPropertyHelper session)
        {
            return new List<DecisionAttributeFactoryItem>
            {
                new DecisionAttributeFactoryItem
                {
                    // Of the six items, only Facebook_Gender supplies PreDefinedValues (male,
                    // female), and only Facebook_Birthday is Numeric, with IsDateTime explicitly
                    // false.
                    Name = "Facebook_Is_Logged_In",
                    Description = PelneRex.Plugins.Globalization.Shared.WhetherFacebookUserIsCurrentlyLoggedIn,
                    ID = new Guid("884f6929-1237-424c-9570-d8af187c7cbe"),
                    ItemType = FactoryItemType.Boolean
                },
                new DecisionAttributeFactoryItem
                {
                    Name = "Facebook_Gender",
                    Description = PelneRex.Plugins.Globalization.Shared.GenderOfFacebookUser,
                    ID = new Guid("5ca40d6d-bb8e-4957-8e57-e75e481e7d73"),
                    ItemType = FactoryItemType.String,
                    PreDefinedValues = new List<String> { "male", "female" }
                },
                new DecisionAttributeFactoryItem
                {
                    Name = "Facebook_Birthday",
                    Description = PelneRex.Plugins.Globalization.Shared.FacebookUserSBirthday,
                    ID = new Guid("9b095c12-d338-46d6-bce5-2af9869ceca8"),
                    ItemType = FactoryItemType.Numeric,
                    IsDateTime = false
                },
                new DecisionAttributeFactoryItem
                {
                    Name = "Facebook_Location",
                    Description = PelneRex.Plugins.Globalization.Shared.FacebookUserSLocation,
                    ID = new Guid("99bebfb1-6105-46e6-9bac-57be939e59a1"),
                    ItemType = FactoryItemType.String
                },
                new DecisionAttributeFactoryItem
                {
                    Name = "Facebook_Likes",
                    Description = PelneRex.Plugins.Globalization.Shared.FacebookUserSLikes,
                    ID = new Guid("b71c7c8d-9587-4cfc-9f9a-42d5209b1877"),
                    ItemType = FactoryItemType.String
                },
                new DecisionAttributeFactoryItem
                {
                    Name = "Facebook_Events",
                    Description = PelneRex.Plugins.Globalization.Shared.FacebookEventsWithWhichTheUserAssociated,
                    ID = new Guid("ebe18560-f3da-4520-b7cd-f01666cdb687"),
                    ItemType = FactoryItemType.String
                }
            };
        }

        /// <summary>
        /// Returns a new, empty FacebookDecisionRule; no fields of this instance are copied here.
        /// </summary>
        protected override IDecisionRule CreateClone()
        {
            return new FacebookDecisionRule();
        }
    }
}
