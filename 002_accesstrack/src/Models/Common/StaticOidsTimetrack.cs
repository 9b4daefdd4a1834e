namespace access.track.Models.Common
{
    /// <summary>
    /// Fixed ids the app shares with the server: the movement types, the root department and the session token of the picture calls.
    /// </summary>
    public static class StaticOidsTimetrack
    {
        public const string oidMovimentsTypeEntryWork = "74eea5c9-8af8-4f28-8d67-5f496002aed6";
        public const string oidMovimentsTypeExitWork = "ef5cc05e-bd9d-4fb6-a8d4-43180bc3e968";
        public const string oidMovimentsTypeExitForBreak = "97871dd9-75e3-4d4c-9db9-0134be0a26f6";
        public const string oidMovimentsTypeEntryAfterBreak = "46a9a909-058b-4ccc-ad24-66c538ef9e03";
        public const string oidMovimentsTypeTaskStart = "639c9a3d-ef86-463d-8431-e355b05d5339";
        public const string oidMovimentsTypeTaskStop = "eb3b2149-3e67-41a0-9cf9-6a86b9142e44";
        public const string oidDepartment = "3f441dd7-ed15-4b47-bd4a-b1ea4a3b4461";
        public const string staticToken = "a8312026-729b-4c8e-976a-78e16aa5a299";
    }
}
