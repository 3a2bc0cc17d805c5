namespace EvroTec.Hurt.Model
{
    /// <summary>
    /// Szerokość elementu w kolumnach siatki Bootstrapa (1-12) dla kolejnych progów ekranu: xs, sm, md, lg, xl, xxl.
    /// Pusty próg przejmuje szerokość mniejszego.
    /// </summary>
    public class SzerokoscBootstrapWidok
    {
        public SzerokoscBootstrapWidok()
        {
            ExtraSmall = 12;
        }

        public SzerokoscBootstrapWidok(int extraSmall, int? small, int? medium, int? large, int? extraLarge, int? extraExtraLarge)
        {
            ExtraSmall = extraSmall;
            Small = small;
            Medium = medium;
            Large = large;
            ExtraLarge = extraLarge;
            ExtraExtraLarge = extraExtraLarge;
        }

        public int ExtraSmall { get; set; }

        public int? Small { get; set; }

        public int? Medium { get; set; }

        public int? Large { get; set; }

        public int? ExtraLarge { get; set; }

        public int? ExtraExtraLarge { get; set; }
    }
}
