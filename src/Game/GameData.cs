/*
 * Plain holder for current level, lives, high score and total high score, with no logic.
 */
using UnityEngine;

namespace IxmeNo.Game
{
    public class GameData
    {
        public GameData()
        {
        }

        public int CurrentLevel { get; set; }
        public int Lives { get; set; }
        public int HighScore { get; set; }
        public int TotalHighScore { get; set; }
    }
}
