/*
 * Drives a paged run of news cards and drops any card the device has already marked as seen. The
 * view binds Position and the next button's text and enabled state. Each press of next saves a
 * seen flag for the current card, then either moves on or runs the Action passed to Init, which
 * skip also runs. Init must therefore supply the Action before either command fires.
 */
using Driven.Models;
using Driven.Platform;
using Driven.ResX;
using FreshMvvm;
using Rg.Plugins.Popup.Services;
using Xamarin.Forms;
using System.Collections.ObjectModel;
using System;

namespace Driven.PageModels
{
    public class NewsPageModel : FreshBasePageModel
    {
        private bool nextButtonEnabled;
        public bool NextButtonEnabled
        {
            get { return nextButtonEnabled; }
            set
            {
                nextButtonEnabled = value;
                RaisePropertyChanged(nameof(NextButtonEnabled));
            }
        }

        private string nextButtonText;
        public string NextButtonText
        {
            get { return nextButtonText; }
            set
            {
                nextButtonText = value;
                RaisePropertyChanged(nameof(NextButtonText));
            }
        }

        private int position;
        public int Position
        {
            get { return position; }
            set 
            {
                position = value;
                RaisePropertyChanged(nameof(Position));
                // Setting Position also refreshes the button text, so any page change coming from
                // the view updates it too.
                PositionChanged();
            }
        }

        /// <summary>
        /// Stores the list of news items to be displayed
        /// </summary>
        private ObservableCollection<NewsItem> newsItems;
        public ObservableCollection<NewsItem> NewsItems 
        {
            get { return newsItems; }
            set
            {
                newsItems = value;
                RaisePropertyChanged(nameof(NewsItems));
            }
        }

        public Command SkipCommand { get; protected set; }

        public Command NextButtonCommand { get; protected set; }

        public Command PositionChangedCommand { get; protected set; }

        private Action action;

        /// <summary>
        /// Constructor for NewsPageModel
        /// </summary>
        public NewsPageModel()
        {
            var news = new ObservableCollection<NewsItem>();
            news.Add(new NewsItem
            {
                Id = 1,
                Description = "Open the menu and tap on \"Earnings\" to take you to the new earning statistics page. Here you can see this and last weeks statistics for completed jobs, total fare and extras!",
                Title = "See your earnings!"
            });

            news.Add(new NewsItem
            {
                Id = 2,
                Description = "Open the menu and tap on \"Coffee\" to make you a steaming hot latte!",
                Title = "Latte machiatto!"
            });

            //Strip out news for items already seen
            for (var i = news.Count - 1; i >= 0; i--)
            {
                // The loop walks backwards so RemoveAt never shifts an item not yet checked. With
                // items 1 and 2 and only news-id-1 saved, index 1 is kept, then index 0 is
                // removed, leaving item 2.
                if (DependencyService.Get<ISettings>().CheckIfSettingExists("news-id-" + news[i].Id.ToString()))
                {
                    news.RemoveAt(i);
                }
            }

            NewsItems = news;

            NextButtonEnabled = true;

            // Re-enables the next button half a second after a move, so fast repeated taps cannot
            // skip cards; it is only started on the move path.
            buttonPressTimer = new MyTimer(TimeSpan.FromMilliseconds(500), () =>
            {
                NextButtonEnabled = true;
            }, false);

            // Set after NewsItems so PositionChanged can compare against the filtered count.
            Position = 0;

            SkipCommand = new Command(() => {

                action.Invoke();
            });

            // Reads news[position], the captured list that NewsItems holds, so the seen flag goes
            // to the card on screen before Position moves.
            NextButtonCommand = new Command(() => { 
                
                //Disable button briefly
                NextButtonEnabled = false;

                //Mark as seen
                DependencyService.Get<ISettings>().SaveSetting("news-id-" + news[position].Id.ToString(), true);

                // With three cards, presses at positions 0 and 1 advance; the press at 2 saves its
                // flag and runs the action instead.
                if (Position < NewsItems.Count - 1) {
                    Position += 1;

                    //Timer to stop button pressing SPAM!
                    buttonPressTimer.Start();

                       
                } else {
                    action.Invoke();
                }                
            });
        }

        public override void Init(object initData)
        {
            action = (Action)initData;
            base.Init(initData);
        }

        private MyTimer buttonPressTimer;

        private void PositionChanged()
        {
            // Shows the next label on every card but the last, where the get-started label
            // appears; with one card, that label is shown from the start.
            if (Position < NewsItems.Count - 1) {
                NextButtonText = AppResources.IntroductionNext;
            } else {
                NextButtonText = AppResources.IntroductionGetStarted;
            }
        }
    }
}
