/*
 * Enumerates processing stages as integer codes 0 through 11; zero means not processing, and the
 * special staging and submitting stages take 10 and 11.
 */
namespace SyviFen
{
	public enum AlmevoProcessingStatus
	{
		Not_Processing = 0,
		StageDocsForProcessing = 1,
		Submitting = 2,
		Resubmitting = 3,
		Predicting = 4,
		Finalizing = 5,
		AlmevoMaestroFalsePositiveProcessing = 6,
		AlmevoMaestroFalseNegativeProcessing = 7,
		AlmevoMaestroChecking = 8,
		AlmevoModelBuildingQC = 9,
		StageDocsForSpecialProcessing = 10,
		SpecialSubmitting = 11
	};
}
