/*
 * Wraps a security user's ID and username as a bindable item with active and checked flags,
 * raising PropertyChanged only when a setter receives a different value.
 */
using System;
using System.ComponentModel;

namespace PelneRex.Resonance.ClientFramework.Administration;

/// <summary>
/// Item representing user name and ID
/// </summary>    
public class UserViewModel : INotifyPropertyChanged
{
	private Guid _userID;
	private string _username;
	private bool _IsActive;
	private bool _IsChecked;

	/// <summary>
	/// Copies the user's ID and name, and starts the item active and unchecked.
	/// </summary>
	public UserViewModel(PelneRex.Shared.Security.User user)
	{
		UserID = user.ID;
		Username = user.Username;
		IsActive = true;
		IsChecked = false;
	}

	public Guid UserID
	{
		get
		{
			return _userID;
		}
		set
		{
			if (_userID == value)
			{
				return;
			}

			_userID = value;
			RaisePropertyChanged("UserID");
		}
	}

	public string Username
	{
		get
		{
			return _username;
		}
		set
		{
			// String equality compares by value, so assigning equal text raises no change
			// notification.
			if (_username == value)
			{
				return;
			}

			_username = value;
			RaisePropertyChanged("Username");
		}
	}

	public bool IsActive
	{
		get
		{
			return _IsActive;
		}
		set
		{
			if (_IsActive == value)
			{
				return;
			}

			_IsActive = value;
			RaisePropertyChanged("IsActive");
		}
	}

	public bool IsChecked
	{
		get
		{
			return _IsChecked;
		}
		set
		{
			if (_IsChecked == value)
			{
				return;
			}

			_IsChecked = value;
			RaisePropertyChanged("IsChecked");
		}
	}


	public event PropertyChangedEventHandler PropertyChanged;

	/// <summary>
	/// The name passed must match the property's name exactly, or bound views will not refresh.
	/// </summary>
	protected void RaisePropertyChanged(string propertyName)
	{
		PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
	}
}
