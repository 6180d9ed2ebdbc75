using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text.RegularExpressions;
using VideoRotatorAndFlipper.Properties;

namespace VideoRotatorAndFlipper
{
    /// <summary>
    /// Builds the encoder's arguments for one video: the input with its cut times, the rotate and
    /// flip filters, the format's parameters and the output format options. The caller appends
    /// the output file (JoinFile).
    /// </summary>
    public class JoinArgsHelper
    {
        public JoinArgs GetJoinArgs(string filepath, OutputFormatResult outputFormat,
            frmMain.RotationMode rotationMode, frmMain.FlipMode flipMode,
            bool timeWasSet, string startTimeStr, string endTimeStr)
        {
            return GetJoinArgs(filepath, outputFormat.Extension, outputFormat.FFMpegParameters + " " + outputFormat.AdditionalParameters,
                outputFormat.FirstPassParameters, outputFormat.SecondPassParameters, outputFormat.VideoBitrate, outputFormat.FrameRate,
                outputFormat.VideoSize, outputFormat.AspectRatio, outputFormat.TwoPass, outputFormat.Deinterlace, outputFormat.AudioBitrate,
                outputFormat.SampleRate, outputFormat.AudioChannels, outputFormat.Volume, outputFormat.AudioNormalize, outputFormat.Mute,
                outputFormat.KeepMetadata, rotationMode, flipMode, timeWasSet, startTimeStr, endTimeStr);
        }

        public JoinArgs GetJoinArgs(string filepath, string extension, string ffmpegParameters,
            string of1stPassParameters, string of2ndPassParameters,
            string ofVideoBitrate, string ofFrameRate, string ofVideoSize, string ofAspectRatio,
            bool ofTwoPass, bool ofDeinterlace, string ofAudioBitrate, string ofSampleRate,
            string ofAudioChannels, string ofVolume, bool ofAudioNormalize, bool ofMute,
            bool ofKeepMetadata, frmMain.RotationMode rotationMode, frmMain.FlipMode flipMode,
            bool timeWasSet, string startTimeStr, string endTimeStr)
        {
            JoinArgs ja = new JoinArgs();
            ja.InputVideoFiles.Add(filepath);

            // A missing file is left to the encoder, which reports it for this job.
            FFMPEGInfo info = new FFMPEGInfo(filepath);
            if (info.Streams.Count == 0 && File.Exists(filepath))
            {
                ja.JoinFile = "NoStreams";
                return ja;
            }

            if (string.IsNullOrEmpty(extension))
            {
                extension = Path.GetExtension(filepath);
            }
            ja.JoinFile = GetOutputFilepath(filepath, extension);

            int start = 0;
            int end = info.DurationMsecs;
            if (timeWasSet)
            {
                if (startTimeStr != string.Empty) start = TimeUpDownControl.StringToMsecs(startTimeStr);
                if (endTimeStr != string.Empty) end = Math.Min(TimeUpDownControl.StringToMsecs(endTimeStr), info.DurationMsecs);
            }
            ja.DurationMsecs = Math.Max(0, end - start);

            string args = "-y -hide_banner";
            if (start > 0) args += " -ss " + Seconds(start);
            args += " -i \"" + filepath + "\"";
            if (end < info.DurationMsecs || start > 0) args += " -t " + Seconds(ja.DurationMsecs);

            string filters = GetVideoFilters(rotationMode, flipMode);
            if (ofDeinterlace) filters = "yadif" + (filters == string.Empty ? "" : "," + filters);
            if (filters != string.Empty) args += " -vf " + filters;

            args += " " + ffmpegParameters.Trim();
            if (ofVideoBitrate != string.Empty) args += " -b:v " + ofVideoBitrate;
            if (ofFrameRate != string.Empty) args += " -r " + ofFrameRate;
            if (ofVideoSize != string.Empty) args += " -s " + ofVideoSize;
            if (ofAspectRatio != string.Empty) args += " -aspect " + ofAspectRatio;
            if (ofMute)
            {
                args += " -an";
            }
            else
            {
                if (ofAudioBitrate != string.Empty) args += " -b:a " + ofAudioBitrate;
                if (ofSampleRate != string.Empty) args += " -ar " + ofSampleRate;
                if (ofAudioChannels != string.Empty) args += " -ac " + ofAudioChannels;
                if (ofVolume != string.Empty && ofVolume != "100")
                    args += " -af volume=" + (double.Parse(ofVolume, CultureInfo.InvariantCulture) / 100).ToString(CultureInfo.InvariantCulture);
            }
            args += ofKeepMetadata ? " -map_metadata 0" : " -map_metadata -1";
            ja.Args = args;

            // Normalizing: the encoded file is measured (volumedetect) and then encoded again with
            // the gain that brings its loudest peak to 0 dB; GetNormalizeArgs fills that gain in.
            if (ofAudioNormalize && !ofMute)
            {
                ja.NormalizeFile = Path.Combine(Path.GetDirectoryName(ja.JoinFile),
                    Path.GetFileNameWithoutExtension(ja.JoinFile) + "_normalize" + extension);
                ja.NormalizeArgs1 = "-hide_banner -i \"" + ja.NormalizeFile + "\" -vn -af volumedetect -f null -";
                ja.NormalizeArgs2 = "-y -hide_banner -i \"" + ja.NormalizeFile + "\" -map 0 -c:v copy -af volume={0}dB";
            }
            return ja;
        }

        /// <summary>
        /// Fills the gain into the normalize step's arguments from the measuring run's output
        /// ("max_volume: -6.0 dB" gives volume=6.0dB); empty when the peak is already at 0 dB or
        /// was not measured, so the encoded file is kept as it is.
        /// </summary>
        public static string GetNormalizeArgs(string normalizeArgs2, string lastFFMpegOutput)
        {
            Match m = Regex.Match(lastFFMpegOutput ?? "", @"max_volume:\s*(-?[0-9.]+) dB");
            if (!m.Success) return "";
            double gain = -double.Parse(m.Groups[1].Value, CultureInfo.InvariantCulture);
            if (gain <= 0) return "";
            return string.Format(normalizeArgs2, gain.ToString("0.0", CultureInfo.InvariantCulture));
        }

        /// <summary>
        /// The encoder's video filters for the modes, made of the same pieces the main window
        /// uses for its preview arguments.
        /// </summary>
        internal static string GetVideoFilters(frmMain.RotationMode rotationMode, frmMain.FlipMode flipMode)
        {
            List<string> filters = new List<string>();
            if (rotationMode == frmMain.RotationMode.Rot180) filters.Add(StringConstants.sConst219);
            else if (rotationMode == frmMain.RotationMode.RotLeft90) filters.Add(StringConstants.sConst220);
            else if (rotationMode == frmMain.RotationMode.RotRight90) filters.Add(StringConstants.sConst221);
            if (flipMode == frmMain.FlipMode.FlipHorizontally) filters.Add(StringConstants.sConst203);
            else if (flipMode == frmMain.FlipMode.FlipVetically) filters.Add(StringConstants.sConst224);
            return string.Join(",", filters.ToArray());
        }

        /// <summary>
        /// The output is the file given for this job (frmMain.ExplicitOutputFilepath, a batch
        /// row's own output file), else goes to the output folder chosen in frmOutputFilepath,
        /// else beside the video.
        /// </summary>
        internal static string GetOutputFilepath(string filepath, string extension)
        {
            string explicitFile = frmMain.Instance != null ? frmMain.Instance.ExplicitOutputFilepath : "";
            if (!string.IsNullOrEmpty(explicitFile))
                return Path.HasExtension(explicitFile) ? explicitFile : explicitFile + extension;
            string folder = Settings.Default.OutputFolder;
            if (string.IsNullOrEmpty(folder)) folder = Path.GetDirectoryName(Path.GetFullPath(filepath));
            return Path.Combine(folder, Path.GetFileNameWithoutExtension(filepath) + "_rotated" + extension);
        }

        private static string Seconds(int msecs)
        {
            return (msecs / 1000.0).ToString("0.000", CultureInfo.InvariantCulture);
        }
    }
}
