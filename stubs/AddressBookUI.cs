// Stand-in for iOS's AddressBookUI: the people picker, where the person picks a contact or cancels.
using System;
using AddressBook;
using UIKit;

namespace AddressBookUI
{
    /// <summary>
    /// The screen that lists the contacts to pick from.
    /// </summary>
    public class ABPeoplePickerNavigationController : UIViewController
    {
        public event EventHandler Cancelled;
        public event EventHandler<ABPeoplePickerSelectPerson2EventArgs> SelectPerson2;

        /// <summary>
        /// User side: the person picks someone.
        /// </summary>
        public void Pick(ABPerson person)
        {
            // In iOS the picker raises this itself; this stub needs a call.
            SelectPerson2?.Invoke(this, new ABPeoplePickerSelectPerson2EventArgs(person));
        }

        /// <summary>
        /// User side: the person cancels.
        /// </summary>
        public void Cancel()
        {
            Cancelled?.Invoke(this, EventArgs.Empty);
        }
    }

    /// <summary>
    /// The person picked.
    /// </summary>
    public class ABPeoplePickerSelectPerson2EventArgs : EventArgs
    {
        public ABPeoplePickerSelectPerson2EventArgs(ABPerson person)
        {
            Person = person;
        }

        public ABPerson Person { get; }
    }
}
