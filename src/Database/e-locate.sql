-- Schema of the e-locate database: every table and column that the mapped classes name.
CREATE TABLE [brands] (
	[brand_id] INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
	[brand_name] NVARCHAR(20) NOT NULL
)
GO
CREATE TABLE [models] (
	[model_id] INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
	[brand_id] INT NOT NULL,
	[model_name] NVARCHAR(25) NOT NULL,
	[ac_link] NVARCHAR(6) NOT NULL
)
GO
CREATE TABLE [year_models] (
	[year_model_id] INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
	[model_id] INT NOT NULL,
	[text_id] INT NOT NULL,
	[year_model] NVARCHAR(5) NOT NULL
)
GO
CREATE TABLE [dbo].[coordinates] (
	[coordinate_id] INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
	[coordinate_name] NVARCHAR(5) NOT NULL,
	[x] INT NOT NULL,
	[y] INT NOT NULL
)
GO
CREATE TABLE [dbo].[system_types] (
	[system_type_id] INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
	[system_type] NVARCHAR(5) NOT NULL,
	[year_model_id] INT NULL
)
GO
CREATE TABLE [dbo].[system_codes] (
	[system_code_id] INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
	[system_id] INT NOT NULL,
	[coordinate_id] INT NULL,
	[text_id] INT NULL,
	[engine_code] NVARCHAR(50) NOT NULL
)
GO
CREATE TABLE [dbo].[system_labels] (
	[code_label_id] INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
	[system_code_id] INT NOT NULL,
	[text_id] INT NULL,
	[label] NVARCHAR(50) NOT NULL,
	[coord_ecu] INT NULL,
	[coord_socket] INT NULL
)
GO
CREATE TABLE [dbo].[type] (
	[type_id] NVARCHAR(2) NOT NULL,
	[type_name] NVARCHAR(50) NOT NULL
)
GO
CREATE TABLE [dbo].[report_type] (
	[type_id] INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
	[report_type] NVARCHAR(200) NOT NULL
)
GO
CREATE TABLE [dbo].[error_link] (
	[error_link_id] INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
	[type_id] INT NOT NULL,
	[regno] NCHAR(10) NOT NULL,
	[date_added] SMALLDATETIME NOT NULL
)
GO
CREATE TABLE [dbo].[plug_pictures] (
	[plug_picture_id] INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
	[plug_picture_name] NVARCHAR(50) NOT NULL,
	[plug_picture_info] NVARCHAR(MAX) NULL,
	[sort_order] INT NOT NULL,
	[modified_by] NVARCHAR(25) NULL,
	[date_modified] DATETIME NULL
)
GO
CREATE TABLE [plug_pictures_in_year_model] (
	[year_model_id] INT NOT NULL,
	[plug_picture_id] INT NOT NULL,
	PRIMARY KEY ([year_model_id], [plug_picture_id])
)
GO
CREATE TABLE [plug_pictures_in_model] (
	[model_id] INT NOT NULL,
	[plug_picture_id] INT NOT NULL,
	PRIMARY KEY ([model_id], [plug_picture_id])
)
GO
CREATE TABLE [dbo].[support_info] (
	[support_info_id] INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
	[model_id] INT NULL,
	[support_info] NVARCHAR(MAX) NOT NULL,
	[modified_by] NVARCHAR(25) NULL,
	[date_modified] DATETIME NULL,
	[count] INT NULL
)
GO
CREATE TABLE [reg_numbers] (
	[regno] NVARCHAR(6) NOT NULL,
	[year] INT NULL,
	[vin] NVARCHAR(17) NULL,
	[group_code] NVARCHAR(9) NULL,
	[vehicle_description] NVARCHAR(24) NULL,
	[sales_description] NVARCHAR(24) NULL,
	[fuel] DECIMAL(2,0) NULL,
	[alt_fuel] DECIMAL(2,0) NULL,
	[gearbox] NVARCHAR(1) NULL,
	[variant] NVARCHAR(40) NULL
)
GO
CREATE TABLE [reg_brand] (
	[brand_id] INT NOT NULL PRIMARY KEY,
	[brand_name] NVARCHAR(25) NOT NULL,
	[brand_code] NVARCHAR(2) NULL,
	[use_vin] BIT NULL,
	[model_pos] INT NULL,
	[model_code_length] INT NULL,
	[year_pos] INT NULL,
	[engine_pos] INT NULL,
	[engine_length] INT NULL,
	[serial_pos] INT NULL,
	[serial_length] INT NULL,
	[engine_mapping_type] INT NULL
)
GO
CREATE TABLE [model_codes] (
	[model_code_id] INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
	[brand_id] INT NOT NULL,
	[ac_id] NVARCHAR(4) NULL,
	[model_code] NVARCHAR(10) NOT NULL,
	[model_name] NVARCHAR(50) NOT NULL
)
GO
CREATE TABLE [model_codes_mapper] (
	[id] INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
	[model_code_id] INT NOT NULL,
	[position] INT NOT NULL,
	[input] NVARCHAR(10) NOT NULL,
	[output] NVARCHAR(10) NOT NULL
)
GO
CREATE TABLE [engines] (
	[engine_id] INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
	[name] NVARCHAR(15) NOT NULL,
	[new_name] NVARCHAR(15) NULL
)
GO
CREATE TABLE [variant_engines] (
	[brand_id] INT NOT NULL,
	[variant] NVARCHAR(40) NOT NULL,
	[engine_id] INT NOT NULL,
	PRIMARY KEY ([brand_id], [variant])
)
GO
CREATE TABLE [vin_engines_brand] (
	[id] INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
	[brand_id] INT NOT NULL,
	[engine_code] NVARCHAR(17) NOT NULL,
	[engine_id] INT NOT NULL
)
GO
CREATE TABLE [vin_engines_model] (
	[id] INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
	[brand_id] INT NOT NULL,
	[model_code_id] INT NOT NULL,
	[engine_code] NVARCHAR(17) NOT NULL,
	[engine_id] INT NOT NULL
)
GO
CREATE TABLE [dbo].[wmi_brand] (
	[wmi] CHAR(3) NOT NULL,
	[brand_code] CHAR(2) NOT NULL,
	PRIMARY KEY ([wmi], [brand_code])
)
GO
CREATE PROCEDURE [dbo].[GetRandomRows]
	@brandId INT,
	@sampleSize INT
AS
	SELECT TOP (@sampleSize) [r].*
	FROM [reg_numbers] AS [r]
	INNER JOIN [reg_brand] AS [b] ON [b].[brand_code] = SUBSTRING([r].[group_code], 1, 2)
	WHERE [b].[brand_id] = @brandId
	ORDER BY NEWID()
GO
