/*
 * Stand-in for the native column-chip reader library ECordSerialReader.dll: a device (a serial
 * reader holding a column's chip). It serves a simulated chip from the files of a chip image
 * folder: manufacturing.xml, summary.xml (which holds the injection count threshold),
 * samplesets.xml and documents.zip. The folder is the setting /Settings/ECordChip of
 * AcquitySettings.xml in the settings folder (TALRELOR_SETTINGS, else "Settings" beside this
 * library); a relative path is taken from the settings folder, and without the setting it is
 * the folder ECordChip there. InitializeECord opens the reader; the reads fail until it has.
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <libgen.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <unistd.h>

#define PATH 4096

/* Folder of the chip image once the reader is open; empty before. */
static char chip[PATH];

static char *ReadFile(const char *folder, const char *name, long *length)
{
	char path[PATH * 2];
	snprintf(path, sizeof path, "%s/%s", folder, name);
	FILE *f = fopen(path, "rb");
	if (f == NULL)
		return NULL;
	fseek(f, 0, SEEK_END);
	long n = ftell(f);
	rewind(f);
	char *buffer = malloc(n + 1);
	n = (long)fread(buffer, 1, n, f);
	buffer[n] = 0;
	fclose(f);
	if (length != NULL)
		*length = n;
	return buffer;
}

static int WriteFile(const char *folder, const char *name, const char *data, size_t length)
{
	char path[PATH * 2];
	snprintf(path, sizeof path, "%s/%s", folder, name);
	FILE *f = fopen(path, "wb");
	if (f == NULL)
		return 0;
	size_t written = fwrite(data, 1, length, f);
	return fclose(f) == 0 && written == length;
}

/* Opens the reader on the port ("COM3:": the simulated reader answers on any port) and finds
   the chip image; false when it holds no chip. */
int InitializeECord(const char *portName)
{
	char settings[PATH];
	const char *env = getenv("TALRELOR_SETTINGS");
	if (env != NULL && *env != 0)
		snprintf(settings, sizeof settings, "%s", env);
	else
	{
		Dl_info info;
		char self[PATH];
		dladdr((void *)InitializeECord, &info);
		snprintf(self, sizeof self, "%s", info.dli_fname);
		snprintf(settings, sizeof settings, "%s/Settings", dirname(self));
	}
	char *xml = ReadFile(settings, "AcquitySettings.xml", NULL);
	char *start = xml == NULL ? NULL : strstr(xml, "<ECordChip>");
	char *end = start == NULL ? NULL : strstr(start, "</ECordChip>");
	if (end != NULL)
	{
		start += strlen("<ECordChip>");
		*end = 0;
		if (*start == '/')
			snprintf(chip, sizeof chip, "%s", start);
		else
			snprintf(chip, sizeof chip, "%s/%s", settings, start);
	}
	else
		snprintf(chip, sizeof chip, "%s/ECordChip", settings);
	free(xml);
	char manufacturing[PATH * 2];
	snprintf(manufacturing, sizeof manufacturing, "%s/manufacturing.xml", chip);
	if (access(manufacturing, R_OK) == 0)
		return 1;
	chip[0] = 0;
	return 0;
}

/* Copies a chip file into the caller's buffer of *maxSize characters; *maxSize gets the length,
   or the size needed when the buffer is too small. */
static int ReadChip(const char *name, char *xmlOut, int *maxSize)
{
	long n = 0;
	char *data = chip[0] == 0 ? NULL : ReadFile(chip, name, &n);
	xmlOut[0] = 0;
	if (data == NULL || n >= *maxSize)
	{
		*maxSize = data == NULL ? 0 : (int)n + 1;
		free(data);
		return 0;
	}
	memcpy(xmlOut, data, n + 1);
	*maxSize = (int)n;
	free(data);
	return 1;
}

int ReadManufacturingData(char *xmlOut, int *maxSize)
{
	return ReadChip("manufacturing.xml", xmlOut, maxSize);
}

int ReadSummaryData(char *xmlOut, int *maxSize)
{
	return ReadChip("summary.xml", xmlOut, maxSize);
}

int ReadSampleSetHistory(char *xmlOut, int *maxSize)
{
	return ReadChip("samplesets.xml", xmlOut, maxSize);
}

/* Writes the chip's zip of manufacturing documents to the file pathName. */
int SaveColumnManufacturingData(const char *pathName)
{
	long n = 0;
	char *data = chip[0] == 0 ? NULL : ReadFile(chip, "documents.zip", &n);
	char folder[PATH], name[PATH];
	snprintf(folder, sizeof folder, "%s", pathName);
	snprintf(name, sizeof name, "%s", pathName);
	int ok = data != NULL && WriteFile(dirname(folder), basename(name), data, n);
	free(data);
	return ok;
}

/* Writes the injection count threshold into the chip's summary. */
int SetInjectionCountThreshold(int injections)
{
	long n = 0;
	char *xml = chip[0] == 0 ? NULL : ReadFile(chip, "summary.xml", &n);
	char *start = xml == NULL ? NULL : strstr(xml, "<InjectCountThreshold>");
	char *end = start == NULL ? NULL : strstr(start, "</InjectCountThreshold>");
	int ok = 0;
	if (end != NULL)
	{
		start += strlen("<InjectCountThreshold>");
		char *out = malloc(n + 32);
		int length = sprintf(out, "%.*s%d%s", (int)(start - xml), xml, injections, end);
		ok = WriteFile(chip, "summary.xml", out, length);
		free(out);
	}
	free(xml);
	return ok;
}
