/// <summary>
/// Something that can report whether it is eligible and check that state again.
/// </summary>
public interface IEligible
{
	bool isEligible();
	void checkEligibility();
}
