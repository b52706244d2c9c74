using System;

namespace PlayFab.UUnit
{
    // Mark methods with [UUnitTest] to create new PlayFab UUnit tests
    [AttributeUsage(AttributeTargets.Method)]
    public class UUnitTestAttribute : Attribute { }
}
