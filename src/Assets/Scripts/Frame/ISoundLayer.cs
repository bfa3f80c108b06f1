/*
 * The contract for a sound layer: it reports its _eSoundLayer id and plays through a supplied
 * AudioSource.
 */
using UnityEngine;

public interface ISoundLayer
{
    _eSoundLayer getLayerId();
    void play(AudioSource audio_src);
    void update();
    void destroy();
}
