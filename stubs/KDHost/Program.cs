namespace KDHost { static class Program { static void Main(string[] args) { } } }
