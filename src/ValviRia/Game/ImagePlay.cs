/*
 * Cycles an Image through a sprite array for a set time and then shows a chosen final frame. Awake
 * disables the component so Update does nothing until Play sets the duration and end index. Update
 * steps one frame each time accumulated time multiplied by mSpeed reaches 1, wrapping at the end
 * of the array.
 */
using UnityEngine;
using XLua;
using UnityEngine.UI;

namespace ValviRia.Game
{
    [LuaCallCSharp(GenFlag.No)]
    public class ImagePlay : MonoBehaviour
    {
        public int mSpeed = 1;
        public Image mImage;
        public Sprite[]  mImageGroup;

        float frameProgress;
        float TimeCount = 1;
        int EndIndex;

        private void Awake()
        {
            this.enabled = false;
        }

        int currentIndex;
        public void Play(float timeCount ,int endIndex)
        {
            EndIndex = endIndex;
            TimeCount = timeCount;
            this.enabled = true;
        }

        private void Update()
        {
            TimeCount -= Time.deltaTime;
            // mSpeed acts as frames per second: 4 advances every 0.25 s, and resetting
            // frameProgress to 0 drops any overshoot.
            frameProgress += Time.deltaTime * mSpeed;
            if (frameProgress >= 1)
            {
                frameProgress = 0;
                currentIndex++;
                currentIndex = currentIndex >= mImageGroup.Length ? 0 : currentIndex;
                mImage.sprite = mImageGroup[currentIndex];
            }

            if (TimeCount <= 0)
            {
                // The component stays enabled after time runs out, so each later frame still
                // advances but then overwrites the sprite with the end frame.
                mImage.sprite = mImageGroup[EndIndex];
            }
        }
    }
}
