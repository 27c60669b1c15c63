/* Stand-in for StrCmpLogicalW of Windows' shlwapi.dll, built as libshlwapi.so so that Mono finds
 * it: natural order, runs of digits compared by value, other characters compared without case. */
#include <stdint.h>
#include <wctype.h>

/* Mono hands CharSet.Unicode strings over as UTF-16. */
int StrCmpLogicalW(const uint16_t *a, const uint16_t *b)
{
	while (*a && *b) {
		if (iswdigit(*a) && iswdigit(*b)) {
			while (*a == '0') a++;
			while (*b == '0') b++;
			const uint16_t *startA = a, *startB = b;
			while (iswdigit(*a)) a++;
			while (iswdigit(*b)) b++;
			if (a - startA != b - startB)
				return a - startA < b - startB ? -1 : 1;
			for (; startA < a; startA++, startB++)
				if (*startA != *startB)
					return *startA < *startB ? -1 : 1;
		} else {
			wint_t charA = towlower(*a++), charB = towlower(*b++);
			if (charA != charB)
				return charA < charB ? -1 : 1;
		}
	}
	return *a ? 1 : *b ? -1 : 0;
}
