namespace Charlie__Windows_
{
#if WINDOWS || XBOX
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        static void Main(string[] args)
        {
            using (Charlie game = new Charlie())
            {
                game.Run();
            }
        }
    }
#endif
}
