namespace EvveNix
{
    /// <summary>
    /// Square 0 is a1, 7 is h1, 63 is h8.
    /// </summary>
    public static class Square
    {
        public static string Name(int sq)
        {
            return "abcdefgh"[sq & 7].ToString() + ((sq >> 3) + 1);
        }

        public static int ToSquare(string name)
        {
            return (name[1] - '1') * 8 + (name[0] - 'a');
        }
    }
}
