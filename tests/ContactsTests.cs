/*
 * Checks what Contacts.Open does for each contacts authorisation status. It drives the AddressBook
 * and people picker as a person would, and collects every (name, number) pair that
 * Contacts.ContactAction receives. Presentation is read from the BaseViewController built for each
 * test.
 */
using System.Collections.Generic;
using AddressBook;
using AddressBookUI;
using Xunit;

namespace Shared.Tests
{
    public class ContactsTests
    {
        readonly List<(string, string)> mContacts = new List<(string, string)>();
        readonly BaseViewController mRoot = new BaseViewController();

        public ContactsTests()
        {
            // Every answer is appended, including (null, null) for a cancel or refusal, so the
            // assertions check both order and count.
            Contacts.ContactAction = (name, number) => mContacts.Add((name, number));
        }

        /// <summary>
        /// Null until Contacts.Open presents a people picker on the root.
        /// </summary>
        ABPeoplePickerNavigationController Picker => mRoot.PresentedViewController as ABPeoplePickerNavigationController;

        [Fact]
        public void Contacts_WhenAuthorizedPicksNameAndNumberOrCancels()
        {
            // AuthorizationStatus is static and shared, so each test sets it before opening.
            ABAddressBook.AuthorizationStatus = ABAuthorizationStatus.Authorized;
            Contacts.Open();
            Picker.Pick(new ABPerson("San", "Zhang", "", "138-0013 8000"));
            Contacts.Open();
            Picker.Cancel();
            // The expected pair skips the empty first phone, strips dashes and spaces from the
            // number, and joins the last name, a space and the first name.
            Assert.Equal(new[] { ("Zhang San", "13800138000"), (null, null) }, mContacts);
        }

        [Fact]
        public void Contacts_WhenDeniedAnswersNothingAtOnce()
        {
            ABAddressBook.AuthorizationStatus = ABAuthorizationStatus.Denied;
            Contacts.Open();
            Assert.Null(mRoot.PresentedViewController);
            Assert.Equal(new[] { ((string)null, (string)null) }, mContacts);
        }

        [Fact]
        public void Contacts_WhenNotDeterminedAsksThenPresentsOrAnswersNothing()
        {
            ABAddressBook.AuthorizationStatus = ABAuthorizationStatus.NotDetermined;
            Contacts.Open();
            // While the status is undetermined, nothing is presented until the pending access
            // request is answered.
            Assert.Null(Picker);
            ABAddressBook.AnswerAccess(true);
            Assert.NotNull(Picker);

            // The fresh root becomes BaseViewController.Instance, so a refusal can be checked
            // against a controller with nothing presented.
            var root = new BaseViewController();
            ABAddressBook.AuthorizationStatus = ABAuthorizationStatus.NotDetermined;
            Contacts.Open();
            ABAddressBook.AnswerAccess(false);
            Assert.Null(root.PresentedViewController);
            // Only the refusal adds (null, null); the granted open above presented a picker that
            // was never used.
            Assert.Equal(new[] { ((string)null, (string)null) }, mContacts);
        }
    }
}
