/* Stand-in for the app's native QR plugin "zbar": Decode() as GuiQRCodeLoginDlg declares it, decoding with
   Debian's libzbar. img is the raw data of an ARGB32 texture (4 bytes a pixel, bottom row first).
   On a hit, result gets the symbol's text (UTF-8) and the text's length is returned; on a miss, result is left
   untouched and NO_SYMBOL is returned; bad arguments give -1. */
#include <stdlib.h>
#include <string.h>
#include <zbar.h>

#define NO_SYMBOL 4
#define RESULT_SIZE 1024 /* the caller's result buffer */

int Decode(int w, int h, unsigned char* img, int len, unsigned char* result)
{
	if (w <= 0 || h <= 0 || len < w * h * 4)
		return -1;
	unsigned char* grey = malloc((size_t)w * h);
	for (int y = 0; y < h; y++)
		for (int x = 0; x < w; x++) {
			const unsigned char* p = img + ((size_t)(h - 1 - y) * w + x) * 4;
			grey[(size_t)y * w + x] = (unsigned char)((p[1] * 299 + p[2] * 587 + p[3] * 114) / 1000);
		}
	zbar_image_scanner_t* scanner = zbar_image_scanner_create();
	zbar_image_scanner_set_config(scanner, ZBAR_QRCODE, ZBAR_CFG_ENABLE, 1);
	zbar_image_t* image = zbar_image_create();
	zbar_image_set_format(image, zbar_fourcc('Y', '8', '0', '0'));
	zbar_image_set_size(image, w, h);
	zbar_image_set_data(image, grey, (unsigned long)w * h, zbar_image_free_data);
	int ret = NO_SYMBOL;
	if (zbar_scan_image(scanner, image) > 0) {
		const zbar_symbol_t* symbol = zbar_image_first_symbol(image);
		unsigned int n = zbar_symbol_get_data_length(symbol);
		if (n > RESULT_SIZE - 1)
			n = RESULT_SIZE - 1;
		memcpy(result, zbar_symbol_get_data(symbol), n);
		ret = (int)n;
	}
	zbar_image_destroy(image);
	zbar_image_scanner_destroy(scanner);
	return ret;
}
