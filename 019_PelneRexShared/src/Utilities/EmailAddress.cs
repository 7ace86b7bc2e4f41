/*
 * An e-mail address entry whose Address setter raises a change notification and tells its Parent
 * about the edit and the new validation state, and whose ValidationIssues adds at most one address
 * problem to the base class's list.
 */
namespace PelneRex.Shared.Utilities;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.Validation;

public class EmailAddress : SerializationCollectionItem
{
    public override Type? GetParentCollectionType()
    {
        return null;
    }

    /// <summary>
    /// Set by the owner; while it is null, a change to Address only raises the property-changed
    /// notification.
    /// </summary>
    public ISerializor? Parent { get; set; }

    private string _address = null!;

    [SerializorProperty("ea")]
    public string Address
    {
        get
        {
            return _address;
        }
        set
        {
            // Setting the same value returns early, so no notification or parent update happens.
            if (_address == value)
            {
                return;
            }

            _address = value;
            RaisePropertyChanged(nameof(_address));

            if (Parent != null)
            {
                Parent.PropogateEditStatus();
                Parent.ValidationStateChanged();
            }
        }
    }

    public override List<string> ValidationIssues
    {
        get {
            var toRet = base.ValidationIssues;

            // The checks run in order and stop at the first failure: empty, longer than 100
            // characters, then the pattern check in EmailHelper.IsEmailAddressValid.
            if (string.IsNullOrEmpty(_address))
            {
                toRet.Add(ValidationIssue.NoEmailAddressHasBeenProvided());
            }
            else if (_address.Length > 100)
            {
                toRet.Add(ValidationIssue.EmailAddressExceeds100CharactersInLength());
            }
            else if (!EmailHelper.IsEmailAddressValid(_address))
            {
                toRet.Add(ValidationIssue.EmailAddressIsNotAValidEmailAddress(_address));
            }

            return toRet;
        }
    }

    public override bool HasDependentObject(ISerializationCollectionItem depObj)
    {
        return false;
    }
}
