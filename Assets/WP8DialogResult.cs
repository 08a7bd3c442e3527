/// <summary>
/// The answers a pop-up's OnComplete reports: yes, no, or declined.
/// </summary>
public enum WP8DialogResult {
	YES,
	NO,
	DECLINED
}
