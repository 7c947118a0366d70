// Part of the booking-server stand-in (DashboardApi): the profile/* routes.
using System;
using System.Collections.Generic;
using System.Linq;
using DashboardModels;
using DashboardModels.Profile;
using Microsoft.AspNetCore.Mvc;

namespace DashboardApi
{
    [Access(AccessLevel.Client)]
    public class ProfileController : ApiController
    {
        public ProfileController(State state) : base(state)
        {
        }

        public ClientProfile GetProfile()
        {
            Account.Profile.Cards = BySlot(Account.Profile.Cards);
            return Account.Profile;
        }

        public List<ClientPassenger> GetPassengers()
        {
            Account.Passengers.ForEach(p => p.Cards = BySlot(p.Cards));
            return Account.Passengers;
        }

        // Cards go out as [business (slot 0), personal (slot 1)], an empty slot without Detail, as the app indexes them.
        private static List<CardDetails> BySlot(List<CardDetails> cards)
        {
            return new[] { 0, 1 }.Select(slot => cards?.FirstOrDefault(c => c.CardSlot == slot) ?? new CardDetails { CardSlot = slot }).ToList();
        }

        public bool UpdateDeviceDetails([FromBody] ClientDeviceDetails details)
        {
            if (details == null)
            {
                return false;
            }
            Account.Devices.RemoveAll(d => d.UniqueIdentifier == details.UniqueIdentifier);
            Account.Devices.Add(details);
            return true;
        }

        // Called from the forgotten-password screen, so a guest may ask; the link goes to the log.
        [Access(AccessLevel.Any)]
        public bool PasswordReset(string id)
        {
            var account = State.FindAccount(id);
            if (account == null)
            {
                State.Log($"Password reset asked for unknown e-mail {id}");
                return false;
            }
            var reset = new PasswordReset { Guid = Guid.NewGuid(), Email = account.Email, Expires = DateTime.Now.AddHours(24) };
            State.PasswordResets.Add(reset);
            State.Log($"E-mail to {account.Email}: reset your password at driven://resetpassword/{reset.Guid}");
            return true;
        }

        [Access(AccessLevel.Any)]
        public bool ResetPassword([FromBody] PasswordResetRequest request)
        {
            var reset = State.PasswordResets.FirstOrDefault(r => r.Guid == request?.Guid && r.Expires > DateTime.Now
                && string.Equals(r.Email, request.Email?.Trim(), StringComparison.OrdinalIgnoreCase));
            if (reset == null || string.IsNullOrWhiteSpace(request.NewPassword))
            {
                return false;
            }
            var account = State.FindAccount(reset.Email);
            account.Password = request.NewPassword;
            account.LockedOut = false;
            account.FailedLogins = 0;
            State.PasswordResets.Remove(reset);
            State.Log($"Password reset for {account.Email}");
            return true;
        }

        // id (optional) names a passenger whose card this is.
        public bool SaveCard([FromBody] CardSave card, int id = 0)
        {
            if (card == null)
            {
                return false;
            }
            return StoreCard(id, card.CardSlot, card.NameOnCard, card.CardLast4Digits, card.Expiry, card.Type);
        }

        public SetupIntentResponse RequestStartupIntent([FromBody] StartSetupIntentOptions options)
        {
            // In this stub, the client secret is made locally from two random 24-character codes
            // in the seti_…_secret_… shape, and no SetupIntent is created with Stripe. Stripe's
            // real client secrets are issued by its API for a SetupIntent that exists there.
            string secret = $"seti_{State.RandomCode(24, "abcdefghijklmnopqrstuvwxyz0123456789")}_secret_{State.RandomCode(24, "abcdefghijklmnopqrstuvwxyz0123456789")}";
            Account.SetupIntentSecrets.Add(secret);
            return new SetupIntentResponse { ClientSecret = secret };
        }

        public bool SavePaymentMethod([FromBody] SavePaymentMethodRequest request)
        {
            if (request == null || string.IsNullOrEmpty(request.PaymentMethodId))
            {
                return false;
            }
            return StoreCard(request.PassengerId, request.CardSlot, request.NameOnCard, request.CardLast4Digits, request.Expiry, request.Type);
        }

        private bool StoreCard(int passengerId, int slot, string name, string last4, DateTime expiry, CardType type)
        {
            List<CardDetails> cards;
            if (passengerId == 0 || passengerId == Account.Profile.ClientContactId)
            {
                cards = Account.Profile.Cards = Account.Profile.Cards ?? new List<CardDetails>();
            }
            else
            {
                var passenger = Account.Passengers.FirstOrDefault(p => p.ClientContactId == passengerId);
                if (passenger == null)
                {
                    return false;
                }
                cards = passenger.Cards = passenger.Cards ?? new List<CardDetails>();
            }
            cards.RemoveAll(c => c.CardSlot == slot);
            cards.Add(new CardDetails { CardSlot = slot, NameOnCard = name, Detail = last4, Expiry = expiry, Type = type });
            State.Log($"Card ending {last4} saved in slot {slot} for {(passengerId == 0 ? Account.Email : "passenger " + passengerId)}");
            return true;
        }
    }
}
