/*
 * Holds the signed-in booker's profile, the passengers they may book for, and the choices made on
 * top of them: the selected passenger, the nameboard, the copy-to-passenger flag and the payment
 * option. Every property setter goes through Set, which raises PropertyChanged with the property's
 * name on each assignment, so bound views refresh. GetSelectedPassenger resolves the selection and
 * falls back to the booker. IsSelectedPassengerMyself and SetDefaultPaymentType both build on it,
 * so the payment default follows whichever passenger is selected at the moment it runs.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using DashboardModels;

namespace Driven.Models
{
    /// <summary>
    /// The booking side of the profile: who travels, the nameboard, copying the passenger in,
    /// and how the journey is paid for.
    /// </summary>
    public class FullClientProfile : INotifyPropertyChanged
    {
        private ClientProfile profile;
        private List<ClientPassenger> passengers = new List<ClientPassenger>();
        /// <summary>
        /// Identifies the selected passenger by matching ClientPassenger.Hashcode; null means none
        /// is chosen, which GetSelectedPassenger treats as the booker.
        /// </summary>
        private ulong? selectedPassengerHashcode;
        private string nameboard;
        private bool ccPassengerConfirmation;
        private PaymentOptionSelection paymentOptionChosen;

        public event PropertyChangedEventHandler PropertyChanged;

        public ClientProfile Profile { get => profile; set => Set(ref profile, value); }
        public List<ClientPassenger> Passengers { get => passengers; set => Set(ref passengers, value); }
        public ulong? SelectedPassengerHashcode { get => selectedPassengerHashcode; set => Set(ref selectedPassengerHashcode, value); }
        public string Nameboard { get => nameboard; set => Set(ref nameboard, value); }
        public bool CcPassengerConfirmation { get => ccPassengerConfirmation; set => Set(ref ccPassengerConfirmation, value); }
        public PaymentOptionSelection PaymentOptionChosen { get => paymentOptionChosen; set => Set(ref paymentOptionChosen, value); }

        /// <summary>
        /// The chosen passenger; with none chosen, the booker, taken from the passenger list or
        /// else made from the profile.
        /// </summary>
        public ClientPassenger GetSelectedPassenger()
        {
            // A passenger matching the selected hashcode wins; with no match and no Profile the
            // result is null.
            ClientPassenger passenger = Passengers?.FirstOrDefault(p => p.Hashcode == SelectedPassengerHashcode);
            if (passenger != null || Profile == null)
            {
                return passenger;
            }

            // The booker is taken from the list by ClientContactId when present. Otherwise a new
            // passenger is built from the profile on each call and is not added to Passengers, so
            // changes made to it are not kept. A null card list on the profile becomes an empty
            // one.
            return Passengers?.FirstOrDefault(p => p.ClientContactId == Profile.ClientContactId) ?? new ClientPassenger
            {
                ClientContactId = Profile.ClientContactId,
                FirstName = Profile.FirstName,
                SecondName = Profile.SecondName,
                Email = Profile.Email,
                Cards = Profile.Cards ?? new List<CardDetails>(),
                CreditApprovedLookUpId = Profile.CreditApprovedLookupId
            };
        }

        public bool IsSelectedPassengerMyself()
        {
            // With no passenger chosen, GetSelectedPassenger falls back to the booker, so this is
            // true; with no Profile it is always false.
            return Profile != null && GetSelectedPassenger()?.ClientContactId == Profile.ClientContactId;
        }

        /// <summary>
        /// Picks the first usable option: a saved passenger's own account or cards, else the
        /// booker's account (unless frozen or a consumer), business card, personal card.
        /// </summary>
        public void SetDefaultPaymentType()
        {
            ClientPassenger passenger = GetSelectedPassenger();
            PaymentOptionSelection option = PaymentOptionSelection.None;
            // The passenger's own options are tried only for a saved passenger other than the
            // booker; a ClientContactId of 0 goes straight to the booker's options.
            if (passenger != null && passenger.ClientContactId > 0 && !IsSelectedPassengerMyself())
            {
                if (passenger.CreditApprovedLookUpId != 0 && passenger.CreditApprovedLookUpId != 1105)
                {
                    option = PaymentOptionSelection.PaxAccount;
                }
                else if (HasCard(passenger.Cards, 0))
                {
                    option = PaymentOptionSelection.PaxBusinessCard;
                }
                else if (HasCard(passenger.Cards, 1))
                {
                    option = PaymentOptionSelection.PaxPersonalCard;
                }
            }

            // Reached when the passenger offered nothing; with no Profile either, the choice stays
            // None.
            if (option == PaymentOptionSelection.None && Profile != null)
            {
                if (!Profile.AccountIsFrozen && !Profile.IsConsumer)
                {
                    option = PaymentOptionSelection.Account;
                }
                else if (HasCard(Profile.Cards, 0))
                {
                    option = PaymentOptionSelection.BusinessCard;
                }
                else if (HasCard(Profile.Cards, 1))
                {
                    option = PaymentOptionSelection.PersonalCard;
                }
            }

            PaymentOptionChosen = option;
        }

        private static bool HasCard(List<CardDetails> cards, int slot)
        {
            // Only the first card in the slot counts, and it needs a non-empty Detail; a null list
            // gives false.
            return !string.IsNullOrEmpty(cards?.FirstOrDefault(c => c.CardSlot == slot)?.Detail);
        }

        private void Set<T>(ref T field, T value, [CallerMemberName] string propertyName = null)
        {
            // Assigns and notifies every time, even when the value is unchanged; CallerMemberName
            // supplies the calling property's name.
            field = value;
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
