// Part of the booking-server stand-in (DashboardApi): the registration/* routes (guest sign-up by SMS PIN, corporate sign-up by account number).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using DashboardModels;
using DashboardModels.Registration;
using Microsoft.AspNetCore.Mvc;

namespace DashboardApi
{
    // ErrorInfo: 1 bad mobile number, 2 wrong PIN, 3 unknown or unverified sign-up, 4 missing details,
    // 5 unknown account number, 6 e-mail not on that account, 9 (guest) and 10 (corporate) e-mail already registered.
    public class RegistrationController : ApiController
    {
        public RegistrationController(State state) : base(state)
        {
        }

        public Response GuestStart([FromBody] GuestStart request)
        {
            string phone = Regex.Replace(request?.PhoneNumber ?? "", @"[\s\-()]", "");
            if (!Regex.IsMatch(phone, @"^\+\d{8,15}$"))
            {
                return Fail(1, "Please enter a valid mobile number.");
            }
            var pending = new PendingRegistration { Guid = Guid.NewGuid().ToString(), PhoneNumber = phone, Pin = State.RandomCode(6, "0123456789") };
            State.PendingRegistrations.Add(pending);
            // In this stub, the PIN is only written to the server log and no SMS is sent to the
            // number.
            State.Log($"SMS to {phone}: PIN {pending.Pin}");
            return new Response { Success = true, Guid = pending.Guid };
        }

        public Response GuestVerifySms([FromBody] GuestVerifySms request)
        {
            var pending = Pending(request?.Guid);
            if (pending == null || pending.Corporate != null)
            {
                return Fail(3, "Your registration has expired. Please start again.");
            }
            if (pending.Pin != request.Pin?.Trim())
            {
                return Fail(2, "The PIN is incorrect.");
            }
            pending.Verified = true;
            return new Response { Success = true, Guid = pending.Guid };
        }

        public Response GuestComplete([FromBody] GuestComplete request)
        {
            var pending = Pending(request?.Guid);
            if (pending == null || !pending.Verified)
            {
                return Fail(3, "Your mobile number has not been verified.");
            }
            if (string.IsNullOrWhiteSpace(request.FirstName) || string.IsNullOrWhiteSpace(request.SecondName)
                || string.IsNullOrWhiteSpace(request.Email) || string.IsNullOrWhiteSpace(request.Password))
            {
                return Fail(4, "Please fill in all the details.");
            }
            if (State.FindAccount(request.Email) != null)
            {
                return Fail(9, "This e-mail address is already registered. Would you like to reset your password?");
            }
            int clientId = State.NextId(State.Accounts.Select(a => a.Profile.ClientId).Concat(State.CorporateAccounts.Select(c => c.ClientId)));
            Create(request.Email, request.Password, false, request.FirstName, request.SecondName, pending.PhoneNumber,
                new ClientProfile { IsConsumer = true, ClientId = clientId, AccountNumber = "C" + clientId.ToString("00000") });
            State.PendingRegistrations.Remove(pending);
            return new Response { Success = true, Guid = pending.Guid, Message = "Your account has been created." };
        }

        public CorporateVerifyResponse CorporateVerifyAccount([FromBody] CorporateVerifyAccount request)
        {
            var corporate = State.CorporateAccounts.FirstOrDefault(c => string.Equals(c.AccountNumber, request?.AccountNumber?.Trim(), StringComparison.OrdinalIgnoreCase));
            if (corporate == null)
            {
                return new CorporateVerifyResponse { ErrorInfo = 5, Message = "We could not find that account number." };
            }
            var contact = corporate.Contacts.FirstOrDefault(c => string.Equals(c.Email, request.Email?.Trim(), StringComparison.OrdinalIgnoreCase));
            if (contact == null)
            {
                return new CorporateVerifyResponse { ErrorInfo = 6, Message = "That e-mail address is not registered on this account." };
            }
            var pending = new PendingRegistration { Guid = Guid.NewGuid().ToString(), Corporate = corporate, Contact = contact, Verified = true };
            State.PendingRegistrations.Add(pending);
            return new CorporateVerifyResponse
            {
                Success = true,
                Guid = pending.Guid,
                FirstName = contact.FirstName,
                SecondName = contact.SecondName,
                MobilePhoneNumber = contact.MobilePhoneNumber
            };
        }

        public Response CorporateComplete([FromBody] CorporateComplete request)
        {
            var pending = Pending(request?.Guid);
            if (pending == null || pending.Corporate == null)
            {
                return Fail(3, "Your registration has expired. Please start again.");
            }
            if (string.IsNullOrWhiteSpace(request.FirstName) || string.IsNullOrWhiteSpace(request.SecondName) || string.IsNullOrWhiteSpace(request.Password))
            {
                return Fail(4, "Please fill in all the details.");
            }
            if (State.FindAccount(pending.Contact.Email) != null)
            {
                return Fail(10, "This e-mail address is already registered. Would you like to reset your password?");
            }
            var corporate = pending.Corporate;
            Create(pending.Contact.Email, request.Password, corporate.CanSeeProjects, request.FirstName, request.SecondName,
                string.IsNullOrWhiteSpace(request.MobilePhoneNumber) ? pending.Contact.MobilePhoneNumber : request.MobilePhoneNumber,
                new ClientProfile { ClientId = corporate.ClientId, ClientContactId = pending.Contact.ClientContactId, AccountNumber = corporate.AccountNumber, CompanyName = corporate.CompanyName });
            State.PendingRegistrations.Remove(pending);
            return new Response { Success = true, Guid = pending.Guid, Message = "Your account has been created." };
        }

        private PendingRegistration Pending(string guid)
        {
            return State.PendingRegistrations.FirstOrDefault(p => string.Equals(p.Guid, guid, StringComparison.OrdinalIgnoreCase));
        }

        private static Response Fail(int errorInfo, string message)
        {
            return new Response { Success = false, ErrorInfo = errorInfo, Message = message };
        }

        private void Create(string email, string password, bool canSeeProjects, string firstName, string secondName, string mobile, ClientProfile profile)
        {
            if (profile.ClientContactId == 0)
            {
                profile.ClientContactId = State.NextId(State.Accounts.SelectMany(a => a.Passengers.Select(p => p.ClientContactId).Append(a.Profile.ClientContactId))
                    .Concat(State.CorporateAccounts.SelectMany(c => c.Contacts.Select(x => x.ClientContactId))));
            }
            profile.FirstName = firstName.Trim();
            profile.SecondName = secondName.Trim();
            profile.Email = email.Trim();
            profile.CreditApprovedLookupId = 1100;
            profile.UseStripeSetupIntentAPI = true;
            profile.Cards = new List<CardDetails>();
            profile.BillingReferences = new List<BillingReference>();
            State.Accounts.Add(new Account
            {
                Email = profile.Email,
                Password = password,
                CanSeeProjects = canSeeProjects,
                Profile = profile,
                Passengers = new List<ClientPassenger>
                {
                    new ClientPassenger { ClientContactId = profile.ClientContactId, FirstName = profile.FirstName, SecondName = profile.SecondName, MobileNumber = mobile, Email = profile.Email, Cards = new List<CardDetails>(), CreditApprovedLookUpId = 1100 }
                }
            });
            State.Log($"Account created for {profile.Email} ({(profile.IsConsumer ? "guest" : profile.CompanyName)})");
        }
    }
}
