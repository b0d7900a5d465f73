/*
 * Holds a question with its options, correct answers and a student's answers, and compares the two
 * answer strings.
 */
using System;
using System.Linq;

namespace BralaRio.UtilityHelper
{
    public class SyncSendQuestion
    {
        public string questionId;
        public string options;
        public string answers;
        public string stuanswers;
        public bool IsStuanswersSameWithAnswer
        {
            get
            {
                if (string.IsNullOrEmpty(stuanswers) || string.IsNullOrEmpty(answers))
                {
                    return false;
                }
                // Answers are compared as sets: split on commas, deduplicated, sorted, joined and
                // upper-cased, so "B,A,A" and "a,b" both become "AB".
                string sortStuanswer = String.Join("", stuanswers.Split(',').Distinct().OrderBy(x => x)).ToUpper();
                string sortAnswer = String.Join("", answers.Split(',').Distinct().OrderBy(x => x)).ToUpper();
                if (sortStuanswer == sortAnswer)
                {
                    return true;
                }
                return false;
            }
        }

        public bool HasSetStuAnswer
        {
            get
            {
                // Reading this property also resets a null or "NULL" answer to an empty string.
                if (string.IsNullOrEmpty(stuanswers) || stuanswers == "NULL")
                {
                    stuanswers = "";
                    return false;
                }
                return true;
            }
        }
    }
}
