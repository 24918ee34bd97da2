/*
 * Holds one channel row: a title and the VedioID passed to PlayVedio.
 */
using System;

namespace dalrevo.Models
{
    public class v_LiveApplication
    {
        public String Title { get; set; }
        public String VedioID { get; set; }
    }
}
