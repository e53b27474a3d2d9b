/*
 * Builds a vertical stack of daily reward panels from per-day item arrays and starts the animation
 * of one of them. BuildAndPlay picks a panel prefab for each day from the kinds of reward it
 * holds. It fills the panel's label and text and parents it under Root, then centres all panels on
 * Center with Delta spacing before playing the chosen day.
 */
using UnityEngine;
using ServerFramework.Database;

namespace DailyRewards
{
    public class DailyRwAnimationList : MonoBehaviour
    {
        /// <summary>
        /// Not used here; the window that creates this list sets its depth.
        /// </summary>
        public Camera Camera;
        public Transform Root;
        /// <summary>
        /// Local position under Root where the middle of the whole stack lands.
        /// </summary>
        public Vector2 Center;
        /// <summary>
        /// Vertical gap between neighbouring panels, counted once fewer than there are panels.
        /// </summary>
        public float Delta;

        #region Text
        /// <summary>
        /// Holds five labels, so a list with more than five days leaves day six onward unlabeled.
        /// </summary>
        static readonly string[] _DAYS_NUMBERS = new string[] { "1st day", "2nd day", "3rd day", "4th day", "5th day" };
        #endregion

        /// <summary>
        /// A null or empty list builds nothing and plays nothing. A day with no cash, bottles or
        /// jersey gets no panel.
        /// </summary>
        public void BuildAndPlay(AGameRwItem[][] rwItems, int playIndex)
        {
            if (rwItems != null && rwItems.Length > 0)
            {
                DailyRwDay[] dailyDays = new DailyRwDay[rwItems.Length];

                float summHeight = 0;

                for (int i = 0; i < rwItems.Length; i++)
                {
                    bool useCash = false, useEnergy = false, useJersey = false;
                    string text = string.Empty;

                    for (int j = 0; j < rwItems[i].Length; j++)
                    {
                        if (rwItems[i][j].Type == GameRwType.Cash)
                        {
                            useCash = true;
                            // Cash and bottle lines are joined with a newline, and the format
                            // groups thousands and shows zero as 0, so 12500 cash and 3 bottles
                            // give "+12,500" then "+3 NRG".
                            text += string.Format("{0}+{1}", text != string.Empty ? "\n" : string.Empty, ((GameRwItemCash)rwItems[i][j]).Amount.ToString("##,###;##,###;0"));
                        }
                        else if (rwItems[i][j].Type == GameRwType.Bottles)                        {
                            useEnergy = true;
                            text += string.Format("{0}+{1} NRG", text != string.Empty ? "\n" : string.Empty, ((GameRwItemBottles)rwItems[i][j]).Amount.ToString("##,###;##,###;0"));
                        }
                        else if (rwItems[i][j].Type == GameRwType.Jersey)                        
                            useJersey = true;                                                
                    }

                    string prefabPath = null;

                    // A jersey outranks everything, so any day with one uses the jersey prefab
                    // whatever else it holds.
                    if (useJersey)
                        prefabPath = "GUI/DayCashBottleJersey";
                    else if (useCash && useEnergy)
                        prefabPath = "GUI/DayCashBottle";
                    else if (useCash)
                        prefabPath = "GUI/DayCash";
                    else if (useEnergy)
                        prefabPath = "GUI/DayBottle";

                    GameObject go = null;
                    if (!string.IsNullOrEmpty(prefabPath))
                        go = Object.Instantiate(Resources.Load<GameObject>(prefabPath));                    

                    DailyRwDay day = go ? go.GetComponent<DailyRwDay>() : null;
                    if (day)
                    {
                        dailyDays[i] = day;
                        // Labels follow the index in the list, so a day without a panel still uses
                        // up its label.
                        day.SetDayNumber(i < _DAYS_NUMBERS.Length ? _DAYS_NUMBERS[i] : string.Empty);
                        day.SetText(text);                        
                        day.SetRoot(Root);
                        
                        // Days without a panel add nothing here, so the stack leaves no gap for
                        // them.
                        summHeight += day.Height + Delta;
                    }
                }

                //Позиционирование

                float height = Center.y + (summHeight - Delta) / 2;

                // Height starts at the top edge of the stack and each panel is placed at its own
                // middle: two panels of height 100 with Delta 10 give a sum of 220, a start of
                // Center.y + 105, and centres at Center.y + 55 and Center.y - 55.
                for (int i = 0; i < dailyDays.Length; i++)
                {
                    if (!dailyDays[i])
                        continue;
                    height -= dailyDays[i].Height / 2;
                    dailyDays[i].transform.localPosition = new Vector3(Center.x, height, 0);
                    height -= dailyDays[i].Height / 2 + Delta;
                }

                // The clamp sends a negative index to the first day and an index past the end to
                // the last, so at most one day plays: none when that day has no panel.
                DailyRwDay played = dailyDays[Mathf.Clamp(playIndex, 0, dailyDays.Length - 1)];
                if (played)
                    played.Play();
            }
        }
    }
}
