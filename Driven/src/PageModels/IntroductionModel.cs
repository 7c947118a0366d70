/*
 * Runs a four-step introduction whose Position goes from 0 to 3. Next moves one step forward and
 * then stays disabled until a 500 ms timer turns it back on. At the last position, Next and Skip
 * both invoke the Action passed to Init, so Init must run before either command is used. Every
 * change to Position also switches the button label, showing the get-started text on the final
 * step.
 */
using System;
using Driven.ResX;
using FreshMvvm;
using Xamarin.Forms;

namespace Driven.PageModels
{
    public class IntroductionModel : FreshBasePageModel
    {
        bool nextButtonEnabled;

        public bool NextButtonEnabled
        {
            get
            {
                return nextButtonEnabled;
            }
            set
            {
                nextButtonEnabled = value;
                RaisePropertyChanged(nameof(NextButtonEnabled));
            }
        }

        string nextButtonText;
        public string NextButtonText
        {
            get
            {
                return nextButtonText;
            }
            set
            {
                nextButtonText = value;
                RaisePropertyChanged(nameof(NextButtonText));
            }
        }

        int position;
        public int Position
        {
            get
            {
                return position;
            }
            set
            {
                position = value;
                RaisePropertyChanged(nameof(Position));
                // Because this call sits in the setter, the label updates whenever Position
                // changes, whatever sets it.
                PositionChanged();
            }
        }

        /// <summary>
        /// Completion callback from Init; Skip and the final Next both call it.
        /// </summary>
        Action action;

        public Command SkipCommand { get; protected set; }

        public Command NextButtonCommand { get; protected set; }

        public Command PositionChangedCommand { get; protected set; }

        MyTimer buttonPressTimer;

        public IntroductionModel()
        {
            NextButtonEnabled = true;
            // Turns the button back on half a second after each step forward.
            buttonPressTimer = new MyTimer(TimeSpan.FromMilliseconds(500), () => NextButtonEnabled = true);

            Position = 0;

            SkipCommand = new Command(() =>
            {
                action();
            });

            NextButtonCommand = new Command(() =>
            {
                // On the last position the button stays disabled, because the timer only starts
                // when Position advances.
                NextButtonEnabled = false;
                if (Position != 3)
                {
                    Position += 1;
                    buttonPressTimer.Start();
                }
                else
                {
                    action();
                }
            });
        }

        public override void Init(object initData)
        {
            // initData must be an Action.
            action = (Action)initData;

            base.Init(initData);
        }

        void PositionChanged()
        {
            NextButtonText = Position == 3 ? AppResources.IntroductionGetStarted : AppResources.IntroductionNext;
        }
    }
}
