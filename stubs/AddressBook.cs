// Stand-in for iOS's AddressBook: the device's contacts and the person's answer to the access alert.
using System;
using System.Linq;
using Foundation;

namespace AddressBook
{
    /// <summary>
    /// Whether the app may read the contacts.
    /// </summary>
    public enum ABAuthorizationStatus
    {
        NotDetermined,
        Restricted,
        Denied,
        Authorized,
    }

    /// <summary>
    /// The device's contacts.
    /// </summary>
    public class ABAddressBook : NSObject
    {
        private static Action<bool, NSError> mPendingRequest;

        /// <summary>
        /// User side: the device's authorisation status.
        /// </summary>
        public static ABAuthorizationStatus AuthorizationStatus { get; set; }

        public static ABAuthorizationStatus GetAuthorizationStatus()
        {
            return AuthorizationStatus;
        }

        public static ABAddressBook Create(out NSError error)
        {
            error = null;
            return new ABAddressBook();
        }

        /// <summary>
        /// Asks the person for access; the answer comes through <see cref="AnswerAccess"/>.
        /// </summary>
        public void RequestAccess(Action<bool, NSError> onCompleted)
        {
            mPendingRequest = onCompleted;
        }

        /// <summary>
        /// User side: the person grants or refuses access.
        /// </summary>
        public static void AnswerAccess(bool granted)
        {
            AuthorizationStatus = granted ? ABAuthorizationStatus.Authorized : ABAuthorizationStatus.Denied;
            var request = mPendingRequest;
            mPendingRequest = null;
            request?.Invoke(granted, null);
        }
    }

    /// <summary>
    /// A person in the contacts.
    /// </summary>
    public class ABPerson : NSObject
    {
        private readonly ABMultiValueEntry<string>[] mPhones;

        /// <summary>
        /// User side: a person with names and phone numbers.
        /// </summary>
        public ABPerson(string firstName, string lastName, params string[] phones)
        {
            FirstName = firstName;
            LastName = lastName;
            mPhones = phones.Select(phone => new ABMultiValueEntry<string>(phone)).ToArray();
        }

        public string FirstName { get; }
        public string LastName { get; }

        public ABMultiValueEntry<string>[] GetPhones()
        {
            return mPhones;
        }
    }

    /// <summary>
    /// One value of a person's property, such as a phone number.
    /// </summary>
    public class ABMultiValueEntry<T>
    {
        public ABMultiValueEntry(T value)
        {
            Value = value;
        }

        public T Value { get; }
    }
}
