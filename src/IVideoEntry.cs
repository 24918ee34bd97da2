/*
 * Declares a single PlayVedio operation taking a text and VedioID.
 */
using System;

namespace dalrevo
{
    public interface IVideoEntry
    {
        void PlayVedio(String txt, String VedioID);        
    }
}
