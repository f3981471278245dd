#if __IOS__
using System;
using AddressBook;
using AddressBookUI;
using Foundation;
using UIKit;

namespace Shared
{
    static public class Contacts
    {
        static public Action<String, String> ContactAction;
        static public void Open()
        {
            ABAuthorizationStatus status = ABAddressBook.GetAuthorizationStatus();
            if (status == ABAuthorizationStatus.NotDetermined)
            {
                NSError error;
                ABAddressBook.Create(out error).RequestAccess((granted, requestError) =>
                {
                    Application.RunOnMainThread(() =>
                    {
                        if (granted)
                        {
                            ABPeoplePickerNavigationController picker = new ABPeoplePickerNavigationController();
                            picker.Cancelled += Picker_Cancelled;
                            picker.SelectPerson2 += Picker_SelectPerson2;
                            BaseViewController.Instance.PresentViewController(picker, true, null);
                        }
                        else
                        {
                            ContactAction?.Invoke(null,null);
                        }
                    });

                });
            }
            else if (status == ABAuthorizationStatus.Authorized)
            {
                ABPeoplePickerNavigationController picker = new ABPeoplePickerNavigationController();
                picker.Cancelled += Picker_Cancelled;
                picker.SelectPerson2 += Picker_SelectPerson2;
                BaseViewController.Instance.PresentViewController(picker, true, null);

            }
            else
            {
                ContactAction?.Invoke(null, null);
            }
        }

        private static void Picker_SelectPerson2(object sender, ABPeoplePickerSelectPerson2EventArgs e)
        {
            ABPerson person = e.Person;
            String numStr = "";
            foreach (var item in person.GetPhones())
            {
                if (!string.IsNullOrEmpty(item.Value))
                {
                    numStr = item.Value.Replace("-", " ").Replace(" ", "");
                    break;
                }
            }
            ContactAction?.Invoke((person.LastName + " " + person.FirstName).Trim(' '), numStr);
        }

        private static void Picker_Cancelled(object sender, EventArgs e)
        {
            ContactAction?.Invoke(null, null);
        }
    }
}
#endif
