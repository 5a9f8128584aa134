/*
 * Boosts 16-bit PCM samples in place so quiet input is raised toward a target peak. AdjustGain
 * hands each buffer to GetGainFactor, which keeps a slowly decaying reference peak and asks
 * CheckForNoise to update a running average of buffer peaks. Gain stays at 1 until a buffer peaks
 * above 1000, or, once more than 8000 samples are counted, reaches three times that average. All
 * of this state carries across calls.
 */
using System;

namespace NordeLin.UI.Droid
{
	public class AutoGainControl
	{
		public const float MaxValue = short.MaxValue;
		const float MinValue = 200f;
		const float MinStartValue = 1000f;
		const float MinNoise = 5;
		const int MinSamples = 8000;
		const float ReduceStepFactor = 0.000125f;
		const int MinNoiseFactor = 3;
		const int MaxNoiseValues = 20;
		
		float _maxGain;
		bool _noiseChecked;
		bool _allowGain;
		int _samples;
		float _noiseValues;
		
		float _overallMax = 1f;
		
		float _noiseAverage = 1f;
		float _reduceStepSize;
		float _reduceMax;
		
		public AutoGainControl()
			: this(MaxValue)
		{
		}
		
		public AutoGainControl(float maxGain)
		{
			_maxGain = maxGain;
		}
		
		float GetGainFactor(short[] b16, int size)
		{
			int currentMax = 1;
			for (int i = 0; i < size; i++) {
				int b16v = Math.Abs((int)b16[i]);
				if (b16v > currentMax) {
					currentMax = b16v;
				}
			}
			// A louder peak raises the reference at once (never below 200) and stops decay;
			// otherwise the reference sinks by step × size, floored at _reduceMax.
			if (currentMax > _overallMax) {
				_overallMax = Math.Max(currentMax, MinValue);
				_reduceStepSize = 0;
			} else {
				_overallMax -= _reduceStepSize * size;
				if (_overallMax < _reduceMax) {
					_overallMax = _reduceMax;
					_reduceStepSize = 0;
				}
			}
			if (((_noiseChecked && IsCurrentMaxFactorAboveMin(currentMax)) ||
			    (!_allowGain && currentMax > MinStartValue))) {
				// Sets a decay target and a per-sample step that closes the gap in 8000 samples:
				// reference 10000 and peak 2000 give step 1, so a 1024-sample buffer lowers it by
				// 1024.
				if (_overallMax > currentMax) {
					_reduceMax = Math.Max(currentMax, MinValue);
					_reduceStepSize = GetReduceStepSize(_reduceMax);
				}
				_allowGain = true;
			}
			CheckForNoise(size, currentMax);
			if (!_allowGain) {
				return 1f;
			}
			// Never attenuates: with the default 32767 and a reference of 4000, the factor is
			// about 8.19.
			return Math.Max(_maxGain / _overallMax, 1f);
		}
		
		public void AdjustGain(short[] b16, int size)
		{
			int maxSize = Math.Min(b16.Length, size);
			float gainFactor = GetGainFactor(b16, maxSize);
			for (int i = 0; i < maxSize; i++) {
				b16[i] = (short)(b16[i] * gainFactor);
			}
		}
		
		float GetReduceStepSize(float currentMax)
		{
			return (_overallMax - currentMax) * ReduceStepFactor;
		}
		
		bool IsCurrentMaxFactorAboveMin(int currentMax)
		{
			return currentMax / _noiseAverage >= MinNoiseFactor;
		}
		
		void CheckForNoise(int size, int currentMax)
		{
			//check for low noise area
			if (!_noiseChecked) {
				// Tested before adding size, so checking starts on the call after the count first
				// passes 8000.
				if (_samples > MinSamples && _noiseValues > 0) {
					_noiseChecked = true;
				}
				_samples += size;
			}
			
			if (currentMax >= MinNoise) {
				_noiseValues++;
				if (_noiseValues == 1) {
					_noiseAverage = currentMax;
				} else {
					_noiseAverage = _noiseAverage / _noiseValues * (_noiseValues - 1) + currentMax / _noiseValues;
				}
				// Resetting to 1 lets the next peak weigh half, so the average follows recent
				// buffers.
				if (_noiseValues > MaxNoiseValues) {
					_noiseValues = 1;
				}
			}
		}
	}
}
