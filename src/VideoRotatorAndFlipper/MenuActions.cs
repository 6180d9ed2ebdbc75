namespace VideoRotatorAndFlipper
{
    internal static class MenuActions
    {
        public static void RunCommandOne() { }
        public static void RunCommandTwo() { }
        public static void RunCommandThree() { }
        public static void RunCommandFour() { }
        public static void RunCommandFive() { }
    }
}
