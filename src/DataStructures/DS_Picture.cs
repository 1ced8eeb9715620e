/*
 * Pairs an image with the name of the species it shows.
 */
using System.Drawing;

namespace EDExpedition.DataStructures
{
    public class DS_Picture
    {
        public Image Picture { get; set; }
        public string SpeciesName { get; set; }
    }
}
