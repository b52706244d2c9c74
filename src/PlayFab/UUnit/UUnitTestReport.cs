/*
 * Builds a suite report for one test class as its tests run. The constructor names the suite and
 * stamps the start time. Each test calls TestStarted to raise the count, then TestComplete to
 * append a TestCaseReport, bump the matching tally and refresh the elapsed time. AllTestsPassed
 * reads those counters afterwards. The TestSuiteReport instance is shared by all these calls and
 * is exposed read-only as InternalReport.
 */
using System;
using System.Collections.Generic;
using TextReader = System.IO.TextReader;
using TextWriter = System.IO.TextWriter;

namespace PlayFab.UUnit
{
    public class UUnitTestReport
    {
        public readonly TestSuiteReport InternalReport = new TestSuiteReport();

        public UUnitTestReport(string classname)
        {
            InternalReport.name = classname;
            InternalReport.timestamp = DateTime.UtcNow;
        }

        public void TestStarted()
        {
            InternalReport.tests++;
        }

        /// <summary>
        /// The failureText field holds the name of the finish state. A stopwatchMs of 1500 becomes
        /// a time of 1.5 seconds.
        /// </summary>
        public void TestComplete(string testName, UUnitFinishState finishState, long stopwatchMs, string message, string stacktrace)
        {
            var result = new TestCaseReport
            {
                message = message,
                classname = InternalReport.name,
                failureText = finishState.ToString(),
                finishState = finishState,
                name = testName,
                time = TimeSpan.FromMilliseconds(stopwatchMs),
                stacktrace = stacktrace,
            };

            // testResults starts out null in TestSuiteReport, so the list is created on the first
            // completion.
            if(InternalReport.testResults == null)
                InternalReport.testResults = new List<TestCaseReport>();
            InternalReport.testResults.Add(result);

            // A state that none of the cases below match adds the case record but raises no
            // counter.
            switch (finishState)
            {
                case UUnitFinishState.PASSED:
                    InternalReport.passed++; break;
                case UUnitFinishState.FAILED:
                    InternalReport.failures++; break;
                case UUnitFinishState.SKIPPED:
                    InternalReport.skipped++; break;
            }

            // This is wall time from construction to the latest completion, not the sum of the
            // per-test times.
            InternalReport.time = DateTime.UtcNow - InternalReport.timestamp;
        }

        /// <summary>
        /// With tests=3, passed=2 and skipped=1, this returns true. If one started test never
        /// reached TestComplete, so that tests=3 and passed=2, it returns false. With no started
        /// tests it also returns false.
        /// </summary>
        public bool AllTestsPassed()
        {
            return InternalReport.tests > 0
            && InternalReport.tests == (InternalReport.passed + InternalReport.skipped)
            && InternalReport.failures == 0;
        }
    }

    public class TestSuiteReport
    {
        public List<TestCaseReport> testResults;
        public string name;
        /// <summary>
        /// Counts TestStarted calls, not completions.
        /// </summary>
        public int tests;
        public int failures;
        public int errors;
        public int skipped;
        public TimeSpan time;
        public DateTime timestamp;
        public Dictionary<string, string> properties; // key-value pairs
        public int passed; // added so I don't have to keep track of successes anywhere
    }


    public class TestCaseReport
    {
        /// <summary> full class/suite name </summary>
        public string classname;
        /// <summary> specific testname </summary>
        public string name;
        /// <summary> how long it took to complete this specific test </summary>
        public TimeSpan time;
        /// <summary> message for why it failed </summary>
        public string message;
        /// <summary> text of the finish state of the test </summary>
        public string failureText;
        /// <summary>
        /// This keeps the enum value, while failureText holds the same state as text.
        /// </summary>
        public UUnitFinishState finishState;
        public string stacktrace;
    }
}
